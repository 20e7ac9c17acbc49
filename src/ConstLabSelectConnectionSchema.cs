/*
 * Names an XML file, a temporary profiles key and the parsing-user value and display field names
 * for picking a connection and schema.
 */
namespace Quest.Tuning.Oracle.Queue
{
	public static class ConstLabSelectConnectionSchema
	{
		public const string SelectConnectionEXEXml = @"SelectConnectionEXE.xml";
		public const string TempProfiles = "TempProfiles";
		public const string ParsingUser = "ParsingUser";
        public const string ParsingUser_Display = "ParsingUser_Display";
	}
}
