namespace Quest.Tuning.Business
{
    /// <summary>
    /// The name some callers give Quest.Tuning.Common.Business.TBaseCommon (as Business.TBaseCommon
    /// from inside Quest.Tuning.*). It adds nothing: its members (ProductModule) are that class's.
    /// </summary>
    public partial class TBaseCommon : Quest.Tuning.Common.Business.TBaseCommon
    {
    }
}
