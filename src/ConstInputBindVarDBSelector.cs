/*
 * Names grid column keys, an XML file, schema value and display field names and the plain words
 * 'Value' and 'Name' for a bind-variable database selector.
 */
namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// ConstInputBindVarDBSelector 的摘要描述。
	/// </summary>
	public static class ConstInputBindVarDBSelector
	{
		public const string ColID = "colID";
		public const string ColRelatedDBSchema = "colRelatedDBSchema";
		public const string ColRelatedDBConnection = "colRelatedDBConnection";
		public const string ColRelatedDBName = "colRelatedDBName";
		public const string InputBindVarDBSelectorXml = "InputBindVarDBSelector.xml";

		public const string SchemaName_Value = "SchemaName_Value";
		public const string SchemaName_Display = "SchemaName_Display";
		public const string ParsingUser = "ParsingUser";

		/// <summary>
		/// The @ prefix changes nothing here, since neither text contains a backslash.
		/// </summary>
		public const string Value = @"Value";
		public const string Name = @"Name";
	}
}
