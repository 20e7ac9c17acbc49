// Stands in for DevExpress.XtraReports.UI.GroupField: a data field a group header band groups
// (and sorts) its detail rows by.
namespace DevExpress.XtraReports.UI
{
	public partial class GroupField
	{
		public GroupField() { }

		public GroupField(string fieldName) : this(fieldName, XRColumnSortOrder.Ascending) { }

		public GroupField(string fieldName, XRColumnSortOrder sortOrder)
		{
			FieldName = fieldName;
			SortOrder = sortOrder;
		}

		public string FieldName { get; set; }
		public XRColumnSortOrder SortOrder { get; set; }
	}
}
