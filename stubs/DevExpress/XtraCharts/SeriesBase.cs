// Stands in for DevExpress.XtraCharts.SeriesBase: what a series and the chart's series template share: the view, label and the legend and label options.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SeriesBase : ChartElement
	{
		private SeriesViewBase FView;
		private SeriesLabelBase FLabel;
		private bool FVisible = true;

		public SeriesBase()
		{
			ShowInLegend = true;
			LabelsVisibility = DefaultBoolean.Default;
			LegendPointOptions = new PointOptions();
			PointOptions = new PointOptions();
			ArgumentScaleType = ScaleType.Auto;
			ValueScaleType = ScaleType.Numerical;
			CrosshairEnabled = DefaultBoolean.Default;
			ToolTipEnabled = DefaultBoolean.Default;
		}

		public SeriesViewBase View
		{
			get
			{
				if (FView == null) View = new SideBySideBarSeriesView();
				return FView;
			}
			set
			{
				FView = value;
				if (FView != null) FView.OwnerElement = this;
				Changed();
			}
		}

		public SeriesLabelBase Label
		{
			get
			{
				if (FLabel == null) Label = View.CreateLabel();
				return FLabel;
			}
			set
			{
				FLabel = value;
				if (FLabel != null) FLabel.OwnerElement = this;
				Changed();
			}
		}

		public bool Visible
		{
			get { return FVisible; }
			set { FVisible = value; Changed(); }
		}

		public bool ShowInLegend { get; set; }
		public DefaultBoolean LabelsVisibility { get; set; }
		public string LegendTextPattern { get; set; }
		public PointOptions LegendPointOptions { get; set; }
		public PointOptions PointOptions { get; set; }
		public ScaleType ArgumentScaleType { get; set; }
		public ScaleType ValueScaleType { get; set; }
		public string ArgumentDataMember { get; set; }

		/// <summary>The data members of the point values, separated by semicolons.</summary>
		public string ValueDataMembersSerializable { get; set; }

		/// <summary>Whether the legend's point options follow the label's.</summary>
		public bool SynchronizePointOptions { get; set; }
		public DefaultBoolean CrosshairEnabled { get; set; }
		public DefaultBoolean ToolTipEnabled { get; set; }

		/// <summary>Whether the point labels show: LabelsVisibility when set, else pie labels show and others follow the label's own Visible.</summary>
		internal bool LabelsShown
		{
			get
			{
				if (LabelsVisibility == DefaultBoolean.True) return true;
				if (LabelsVisibility == DefaultBoolean.False) return false;
				return View is PieSeriesView || (FLabel != null && FLabel.Visible);
			}
		}

	}
}
