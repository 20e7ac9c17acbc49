namespace Quest.Tuning.Oracle.Common
{
    /// <summary>This part: what the lab's index screens know of an index beyond its definition.</summary>
    public partial class TIndexObject
    {
        /// <summary>What the last change did to the index (added, updated, deleted), for the screens to follow.</summary>
        public TLabSessionAndScenarioUIAction UIAction { get; set; }

        /// <summary>The index name qualified by its schema (SCHEMA.NAME); the bare name when there is no schema.</summary>
        public string SchemaDotIndexName
        {
            get { return string.IsNullOrEmpty(Schema) ? Name : Schema + "." + Name; }
        }
    }
}
