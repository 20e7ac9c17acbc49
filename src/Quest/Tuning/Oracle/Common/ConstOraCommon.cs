namespace Quest.Tuning.Oracle.Common
{
    /// <summary>XML names shared by the Oracle modules: the bind variables and bind value sets of a multi-bind-set test run.</summary>
    public static partial class ConstOraCommon
    {
        public const string XML_BindVar = "BindVar";
        public const string XML_bid = "bid";
        public const string XML_refcount = "refcount";
        public const string XML_nullable = "nullable";
        public const string XML_ValueSets = "ValueSets";
        public const string XML_ValueSet = "ValueSet";
        public const string XML_LastSetIndex = "LastSetIndex";
        public const string XML_bsid = "bsid";
        public const string XML_BindSetName = "BindSetName";
        public const string XML_BindSetFlag = "BindSetFlag";
        public const string XML_BindSetModifyFlag = "BindSetModifyFlag";
        public const string XML_BindValues = "BindValues";
        public const string XML_hashvalue = "hashvalue";
    }
}
