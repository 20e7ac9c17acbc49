namespace Quest.Tuning.Oracle.Common
{
    /// <summary>One session parameter (ALTER SESSION SET name = value) a scenario is run with.</summary>
    public partial class TSessionParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
        /// <summary>True when the user changed it in this session (not yet sent to the engine).</summary>
        public bool Modified { get; set; }

        public TSessionParameter(string aName, string aValue, bool aModified)
        {
            Name = aName ?? string.Empty;
            Value = aValue ?? string.Empty;
            Modified = aModified;
        }

        public TSessionParameter Clone()
        {
            return new TSessionParameter(Name, Value, Modified);
        }

        public override string ToString()
        {
            return Name + " = " + Value;
        }
    }
}
