/*
 * Names the grid column keys, each prefixed grdCol, and the layout XML file for a list of lab
 * sessions to load.
 */
namespace Quest.Tuning.Oracle.Queue
{
	public static class ConstLoadLabSession
	{
		public const string GrdColSessionStatus = "grdColSessionStatus";
		public const string GrdColID = "grdColID";
		public const string GrdColConnection = "grdColConnection";
		public const string GrdColLastModifiedDate = "grdColLastModifiedDate";
		public const string GrdColSessionID = "grdColSessionID";
		public const string GrdColSessionName = "grdColSessionName";
		public const string GrdColSelected = "grdColSelected";
		public const string LoadLabSessionFormLayoutXml = "LoadLabSessionFormLayout.xml";
	}
}
