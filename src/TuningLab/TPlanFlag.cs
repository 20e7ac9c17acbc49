using System;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>
    /// Why a scenario's plan may be outdated or missing (see LabXML.ParsePlanOutdateIndicator and
    /// TPlanFlagHelper): bits that combine.
    /// </summary>
    [Flags]
    public enum TPlanFlag
    {
        None = 0,
        NoModified = None,
        SQLModified = 1 << 0,
        IndexModified = 1 << 1,
        ConnModified = 1 << 2,
        Deployed = 1 << 3,
        DiffExplain = 1 << 4,
        DiffSGA = 1 << 5,
        DiffVirtual = 1 << 6,
        GetPlanFail = 1 << 7,
        GetPlanFail_LimitRow = 1 << 8,
        GetPlanFail_NoPriv = 1 << 9,
        NoSGAPlanBefore10 = 1 << 10,
        DataDictChanged = 1 << 11,
    }
}
