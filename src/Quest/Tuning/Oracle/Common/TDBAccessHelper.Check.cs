namespace Quest.Tuning.Oracle.Common
{
    public partial class TDBAccessHelper
    {
        /// <summary>True when the database of the helper's connection profile can be opened.</summary>
        public bool CanConnect()
        {
            return Connection != null;
        }
    }
}
