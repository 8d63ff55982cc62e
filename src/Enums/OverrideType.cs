namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums
{
    public enum OverrideType
    {
        /// <summary>
        /// Value 0, so an override with no type set counts as ONE_TIME.
        /// </summary>
        ONE_TIME,

        PERMANENT,

        /// <summary>
        /// One time persistable override triggered from any source. The override
        /// would be applied only once even when triggered multiple times and also the
        /// trigger tracking device entity would be persisted
        /// </summary>
        ONETIME_PERSISTABLE
    }
}
