using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Policy
{
    /// <summary>
    /// Resource policy has the details required for action to be executed / triggered.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class ResourcePolicy
    {
        /// <summary>
        /// The job has to wait until the response / confirmation is sent by  the client.
        /// </summary>
        [DataMember(Name = "is_required")]
        public bool IsRequired { get; set; }

        /// <summary>
        /// Marks whether the action is sent on to EVM. The wire name stays "is_evm" even though the
        /// property is IsEVM.
        /// </summary>
        [DataMember(Name = "is_evm")]
        public bool IsEVM { get; set; }

        /// <summary>
        /// Defaults to 0 when absent, so the number of retries comes only from the sender.
        /// </summary>
        [DataMember(Name = "retry_count")]
        public int RetryCount { get; set; }

        /// <summary>
        /// After the number of seconds set in this object, the job / action will be considered failed.
        /// </summary>
        [DataMember(Name = "timeout")]
        public int TimeOutInSeconds { get; set; }

        /// <summary>
        /// Defaults to 1 when "retry_backoff" is absent from the payload. Serializers that skip
        /// constructors may leave it at 0 instead.
        /// </summary>
        [DataMember(Name = "retry_backoff")]
        public int RetryBackoffRate { get; set; } = 1;
    }
}
