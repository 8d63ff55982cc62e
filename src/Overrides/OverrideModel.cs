/*
 * Describes one override for a resource: its target, the action and policy to apply, and its
 * origin through Source and SourceInfo. OverrideCreationMessage carries a collection of these.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Policy;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Overrides
{
    [ExcludeFromCodeCoverage]
    public class OverrideModel
    {
        public Guid ResourceUuid { get; set; }
        public ResourceType ResourceType { get; set; }
        public Source Source { get; set; }
        public ResourcePolicy Policy { get; set; }
        public string ActionType { get; set; }
        /// <summary>
        /// Nullable, so an override can be sent without a status; null is distinct from
        /// OverrideStatus.UNKNOWN.
        /// </summary>
        public OverrideStatus? Status { get; set; }

        public OverrideType OverrideType { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Both timestamps are nullable so a caller can omit them, and as DateTime they carry no
        /// offset.
        /// </summary>
        public DateTime? CreatedTime { get; set; }
        public DateTime? LastModifiedTime { get; set; }

        public string Target { get; set; }
        /// <summary>
        /// It has no initializer, so unlike ActionEntity.Properties it stays null until set.
        /// </summary>
        public IDictionary<string, string> MetaData { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class Source
    {
        /// <summary>
        /// Trigger, Policy, Rest, Direct
        /// </summary>
        public string Type { get; set; }

        public SourceInfo SourceInfo { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class SourceInfo
    {
        /// <summary>
        /// AppUuid, WorkflowUuid, MessageId, DeviceCorrelationId
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Name of the entity that triggered
        /// </summary>
        public string Name { get; set; }
    }
}
