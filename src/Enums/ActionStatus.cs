namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums
{
    /// <summary>
    /// The action status will be updated after the action is completed.
    /// </summary>
    public enum ActionStatus
    {
        /// <summary>
        /// UNKNOWN is the first member and therefore the default value 0 for an unset status.
        /// </summary>
        UNKNOWN,
        SUCCESS,
        FAILED,
        BLOCKED,
        DEVICE_STATE_CONFIRMED
    }
}
