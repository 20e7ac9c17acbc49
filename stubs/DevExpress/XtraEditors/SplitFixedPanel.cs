// Stands in for DevExpress.XtraEditors.SplitFixedPanel, SplitPanelVisibility and SplitCollapsePanel: which panel of a
// split container keeps its size, which panels show, and which one collapses.
namespace DevExpress.XtraEditors
{
	public enum SplitFixedPanel { None, Panel1, Panel2 }

	public enum SplitPanelVisibility { Both, Panel1, Panel2 }

	public enum SplitCollapsePanel { None, Panel1, Panel2 }
}
