namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A bind variable of a statement: its engine ID and client ID, name, data type, value (or
    /// NULL), the value it had before the last edit, and how many places use it.
    /// </summary>
    public partial class TBindVar
    {
        public TBindVar()
        {
            ID = string.Empty;
            ClientID = string.Empty;
            Name = string.Empty;
            DataType = string.Empty;
            Value = string.Empty;
            PreviousValue = string.Empty;
        }

        public TBindVar(string aID, string aClientID, string aName, bool aIsNull, string aDataType, string aValue)
        {
            ID = aID;
            ClientID = aClientID;
            Name = aName;
            IsNull = aIsNull;
            DataType = aDataType;
            Value = aValue;
            PreviousValue = string.Empty;
        }

        public string ID { get; set; }
        public string ClientID { get; set; }
        public string Name { get; set; }
        public bool IsNull { get; set; }
        public string DataType { get; set; }
        public string Value { get; set; }
        public string PreviousValue { get; set; }
        public int RefCount { get; set; }
    }
}
