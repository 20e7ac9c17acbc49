// Stands in for DevExpress.Utils.GroupElementLocation: whether an element of a group caption (an expand button)
// comes before or after the caption text.
namespace DevExpress.Utils
{
	public enum GroupElementLocation { Default, BeforeText, AfterText }
}
