namespace Quest.Tuning.Oracle.Common
{
    /// <summary>One bind variable of a custom test run: its engine ID, name, data type and how many alternatives use it.</summary>
    public partial class CTRBindVar
    {
        public int ID { get; set; }
        public int RefCount { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }

        public CTRBindVar()
        {
            ID = -1;
            Name = string.Empty;
            DataType = string.Empty;
        }
    }
}
