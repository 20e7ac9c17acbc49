// Callers name the enum bare (under Quest.Tuning.Common) and as Quest.Tuning.Common.Business.TDatabaseType.
global using TDatabaseType = Quest.Tuning.Common.Business.TDatabaseType;

namespace Quest.Tuning.Common.Business
{
    /// <summary>The database a command or a plan is for.</summary>
    public enum TDatabaseType
    {
        Oracle = 0,
        ORACLE = Oracle,
    }
}
