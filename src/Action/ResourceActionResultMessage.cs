/*
 * Reports the outcome of one resource action: the action that ran, its ActionStatus and a Reason,
 * plus the tenant, device and correlation identifiers from BaseMessage.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Action
{
    [ExcludeFromCodeCoverage]
    public class ResourceActionResultMessage : BaseMessage
    {
        /// <summary>
        /// This is set apart from ActionEntity.ResourceUuid, and nothing here keeps the two equal.
        /// </summary>
        public Guid ResourceUuid { get; set; }
        public ActionEntity ActionEntity { get; set; }
        public ActionStatus ActionStatus { get; set; }
        public Reason Reason { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class Reason
    {
        public string ErrorMessage { get; set; }
        public string MetaData { get; set; }
    }
}
