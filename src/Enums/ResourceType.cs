/*
 * Resource kinds that actions and overrides target; explicit numbers keep each value fixed if
 * members are reordered.
 */
namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums
{
    public enum ResourceType
    {
        UNKNOWN = 0,
        APPS = 1,
        WORKFLOWS = 2,
        PROFILES = 3,
        TIME_WINDOW = 4,
        SCRIPTS = 5,
        SENSORS = 6,
        PROVISIONING_PRODUCT = 7,
        UPDATE_POLICY = 8
    }
}
