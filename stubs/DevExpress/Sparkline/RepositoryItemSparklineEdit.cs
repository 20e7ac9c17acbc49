// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemSparklineEdit: the cell editor that shows a value
// (a series of numbers) as a sparkline drawn by its View.
using System.Drawing;
using DevExpress.Sparkline;
using DevExpress.Sparkline.Core;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemSparklineEdit : RepositoryItem
	{
		private SparklineViewBase FView = new LineSparklineView();

		public override string EditorTypeName { get { return "SparklineEdit"; } }

		/// <summary>How the sparkline is drawn; a line view unless set.</summary>
		public SparklineViewBase View
		{
			get { return FView; }
			set { FView = value ?? new LineSparklineView(); }
		}

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			FView.Draw(g, bounds, SparklinePainter.ToValues(value));
		}

		/// <summary>The numbers of the value, as text.</summary>
		public override string GetDisplayText(object editValue)
		{
			return string.Join(", ", SparklinePainter.ToValues(editValue));
		}
	}
}
