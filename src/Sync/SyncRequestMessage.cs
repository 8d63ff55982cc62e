using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Sync
{
    /// <summary>
    /// Message to get the resource actions defined for the device
    /// </summary>
    public class SyncRequestMessage : BaseMessage
    {
    }
}
