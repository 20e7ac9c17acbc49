namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The lab entity whose scenario status changed, as the scenario explorer reports it
    /// (OnStatusChanges): the session, by its ID. The explorer raises the event with the session
    /// ID itself, which converts to the entity.
    /// </summary>
    public partial class EntityForScenario
    {
        public EntityForScenario(string aSessionID)
        {
            SessionID = aSessionID;
        }

        public string SessionID { get; private set; }

        public override string ToString()
        {
            return SessionID ?? string.Empty;
        }

        public static implicit operator EntityForScenario(string aSessionID)
        {
            return new EntityForScenario(aSessionID);
        }
    }
}
