/*
 * Lifecycle states of an override, with UNKNOWN as the zero default.
 */
namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums
{
    public enum OverrideStatus
    {
        UNKNOWN,
        PENDING,
        COMPLETED,
        FAILED
    }
}
