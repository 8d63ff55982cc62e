using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Overrides
{
    /// <summary>
    /// Message to recal or trigger an action for WS1 and SW
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class OverrideCreationMessage : BaseMessage
    {
        /// <summary>
        /// Nullable like any reference property. Receivers should treat null and empty the same,
        /// since a sender may omit the list.
        /// </summary>
        public IReadOnlyCollection<OverrideModel> Overrides { get; set; }
        /// <summary>
        /// Defaults to false, so entitlements are checked unless the sender asks otherwise.
        /// </summary>
        public bool SkipEntitlementsCheck { get; set; }
    }
}
