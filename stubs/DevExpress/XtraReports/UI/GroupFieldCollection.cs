// Stands in for DevExpress.XtraReports.UI.GroupFieldCollection: the fields of a group header band.
namespace DevExpress.XtraReports.UI
{
	public partial class GroupFieldCollection : System.Collections.ObjectModel.Collection<GroupField>
	{
		public void AddRange(GroupField[] fields)
		{
			foreach (GroupField f in fields) Add(f);
		}
	}
}
