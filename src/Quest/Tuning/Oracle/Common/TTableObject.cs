namespace Quest.Tuning.Oracle.Common
{
    /// <summary>A table the SQL of a scenario refers to: its name and owner (schema).</summary>
    public partial class TTableObject
    {
        public string Name { get; set; }
        public string Schema { get; set; }

        public TTableObject(string aName, string aSchema)
        {
            Name = aName ?? string.Empty;
            Schema = aSchema ?? string.Empty;
        }

        /// <summary>"SCHEMA.NAME", or the name alone without a schema.</summary>
        public string FullName
        {
            get { return string.IsNullOrEmpty(Schema) ? Name : Schema + "." + Name; }
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
