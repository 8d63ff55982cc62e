using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Overrides;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Policy;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Action
{
    /// <summary>
    /// ActionEntity is the base contract for messaging to EVM.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ActionEntity
    {
        /// <summary>
        /// Unique identifier for this action
        /// </summary>
        public Guid ResourceUuid { get; set; }

        /// <summary>
        /// Type of the resource - WS1 apps / SW workflows
        /// </summary>
        public ResourceType Type { get; set; }

        /// <summary>
        /// The action to be executed / triggered on the resource.
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Provides all the details needed to execute / trigger the action. It has backoffRate, timeOutInSeconds, isRequired, EVM, retryCount,
        /// </summary>
        public ResourcePolicy Policy { get; set; }

        /// <summary>
        /// Passed through as plain text alongside the override's Target.
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so writers can add to it without a null check. A
        /// deserializer may still assign null.
        /// </summary>
        public IDictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Starts empty. It can hold several sources, because one action may be raised by more than
        /// one trigger.
        /// </summary>
        public List<Source> Sources { get; set; } = new List<Source>();
    }
}
