namespace Quest.Tuning.Common
{
    public partial class TuningSession
    {
        /// <summary>
        /// The state of the session's index editor (table, columns and new index being made),
        /// kept with the session so that switching sessions keeps each one's work; null until
        /// the editor first shows the session.
        /// </summary>
        public Quest.Tuning.Oracle.Common.TSessionUIData SessionUIData { get; set; }
    }
}
