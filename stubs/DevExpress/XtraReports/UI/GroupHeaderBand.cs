// Stands in for DevExpress.XtraReports.UI.GroupHeaderBand: the band printed before the detail rows
// of each group; its GroupFields order the rows and tell where a new group starts.
namespace DevExpress.XtraReports.UI
{
	public partial class GroupHeaderBand : Band
	{
		public GroupHeaderBand()
		{
			GroupFields = new GroupFieldCollection();
		}

		public GroupFieldCollection GroupFields { get; private set; }

	}
}
