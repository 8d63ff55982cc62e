using System;
using System.Diagnostics.CodeAnalysis;
using EvteTo.UEM.Messaging;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts
{
    /// <summary>
    /// Base message for all messages related with desired state management (app, script and workflowfimanager). All the messages should extends BaseMessage to get base details
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class BaseMessage :IMessage
    {
        /// <summary>
        /// Ties together the messages that belong to one flow. Id identifies this single message,
        /// so each message in a flow has its own.
        /// </summary>
        public Guid CorrelationId { get; set; }
        public Guid Id { get; set; }
        public Guid TenantUuid { get; set; }
        public DateTimeOffset Timestamp { get; set; }
        public Guid UserUuid { get; set; }
        public Guid DeviceUuid { get; set; }
    }
}
