// Stands in for DevExpress.XtraReports.UI.XRControl: the base of every report element (bands,
// labels, tables, panels, pictures). It keeps its bounds in report units (hundredths of an inch),
// its text, font, colours, borders and padding, its child controls, and raises BeforePrint and
// AfterPrint while the report lays its document out.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public partial class XRControl : Component, ISupportInitialize
	{
		internal static readonly Font DefaultReportFont = new Font("Times New Roman", 9.75F);

		private XRControlCollection FControls;
		private PointF FLocation;
		private SizeF FSize;
		private Font FFont;
		private Color FForeColor = Color.Empty;
		private Color FBackColor = Color.Empty;
		private Color FBorderColor = Color.Empty;
		private BorderSide? FBorders;
		private TextAlignment? FTextAlignment;
		private string FText = string.Empty;
		private string FName = string.Empty;
		private bool FVisible = true;

		public XRControl()
		{
			FControls = new XRControlCollection(this);
			StylePriority = new StylePriority();
			Padding = PaddingInfo.Empty;
			BorderWidth = 1F;
			Dpi = 100F;
			CanGrow = true;
			WordWrap = true;
		}

		public event PrintEventHandler BeforePrint;
		public event EventHandler AfterPrint;

		public string Name
		{
			get { return FName; }
			set { FName = value ?? string.Empty; }
		}

		[Localizable(true)]
		public virtual string Text
		{
			get { return FText; }
			set
			{
				FText = value ?? string.Empty;
			}
		}

		public object Tag { get; set; }
		public virtual bool Visible { get { return FVisible; } set { FVisible = value; } }
		public bool Multiline { get; set; }
		public bool WordWrap { get; set; }
		public bool CanGrow { get; set; }
		public bool CanShrink { get; set; }
		public bool KeepTogether { get; set; }
		public float Dpi { get; set; }
		/// <summary>
		/// In this stub AnchorVertical is only stored, and the layout in ReportDocumentBuilder
		/// never reads it. This is unlike DevExpress, where a control anchored to the bottom of its
		/// band moves or stretches as that band grows.
		/// </summary>
		public VerticalAnchorStyles AnchorVertical { get; set; }
		public PaddingInfo Padding { get; set; }
		public float BorderWidth { get; set; }
		public StylePriority StylePriority { get; private set; }
		public XRControlCollection Controls { get { return FControls; } }

		/// <summary>The control holding this one (a band, panel, table row or the report).</summary>
		public XRControl Parent { get; internal set; }

		[Localizable(true)]
		public virtual Font Font
		{
			get { return FFont ?? (Parent != null ? Parent.Font : DefaultReportFont); }
			set { FFont = value; }
		}

		public virtual Color ForeColor
		{
			get { return !FForeColor.IsEmpty ? FForeColor : (Parent != null ? Parent.ForeColor : Color.Black); }
			set { FForeColor = value; }
		}

		public virtual Color BackColor
		{
			get { return !FBackColor.IsEmpty ? FBackColor : (Parent != null && !(Parent is Band) ? Parent.BackColor : Color.Transparent); }
			set { FBackColor = value; }
		}

		public virtual Color BorderColor
		{
			get { return !FBorderColor.IsEmpty ? FBorderColor : (Parent != null ? Parent.BorderColor : Color.Black); }
			set { FBorderColor = value; }
		}

		public virtual BorderSide Borders
		{
			get { return FBorders ?? (Parent != null && (Parent is XRTableRow || Parent is XRTable) ? Parent.Borders : BorderSide.None); }
			set { FBorders = value; }
		}

		[Localizable(true)]
		public virtual TextAlignment TextAlignment
		{
			get { return FTextAlignment ?? (Parent != null && (Parent is XRTableRow || Parent is XRTable) ? Parent.TextAlignment : TextAlignment.TopLeft); }
			set { FTextAlignment = value; }
		}

		#region Bounds (report units)

		[Localizable(true)]
		public virtual PointF LocationF
		{
			get { return FLocation; }
			set { FLocation = value; }
		}

		[Localizable(true)]
		public virtual SizeF SizeF
		{
			get { return FSize; }
			set { FSize = value; }
		}

		public RectangleF BoundsF
		{
			get { return new RectangleF(LocationF, SizeF); }
			set { LocationF = value.Location; SizeF = value.Size; }
		}

		public float LeftF { get { return LocationF.X; } set { LocationF = new PointF(value, LocationF.Y); } }
		public float TopF { get { return LocationF.Y; } set { LocationF = new PointF(LocationF.X, value); } }
		public virtual float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
		public virtual float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
		public float BottomF { get { return TopF + HeightF; } }

		public int Left { get { return (int)Math.Round(LeftF); } set { LeftF = value; } }
		public int Top { get { return (int)Math.Round(TopF); } set { TopF = value; } }
		public int Width { get { return (int)Math.Round(WidthF); } set { WidthF = value; } }
		public int Height { get { return (int)Math.Round(HeightF); } set { HeightF = value; } }
		public int Right { get { return Left + Width; } }
		public int Bottom { get { return Top + Height; } }

		public Point Location
		{
			get { return new Point(Left, Top); }
			set { LocationF = new PointF(value.X, value.Y); }
		}

		public Size Size
		{
			get { return new Size(Width, Height); }
			set { SizeF = new SizeF(value.Width, value.Height); }
		}

		public Rectangle Bounds
		{
			get { return new Rectangle(Location, Size); }
			set { Location = value.Location; Size = value.Size; }
		}

		#endregion

		/// <summary>The band this control lies on.</summary>
		public Band Band
		{
			get
			{
				XRControl c = this;
				while (c != null && !(c is Band)) c = c.Parent;
				return (Band)c;
			}
		}

		/// <summary>The report (or detail report) whose data this control prints.</summary>
		public XtraReportBase Report
		{
			get
			{
				XRControl c = this;
				while (c != null && !(c is XtraReportBase)) c = c.Parent;
				return (XtraReportBase)c;
			}
		}

		public void BringToFront()
		{
			if (Parent != null) Parent.Controls.SetChildIndex(this, Parent.Controls.Count - 1);
		}

		public void SendToBack()
		{
			if (Parent != null) Parent.Controls.SetChildIndex(this, 0);
		}

		/// <summary>Grows this control (when CanGrow) to hold its visible children's bounds.</summary>
		public void PerformLayout()
		{
			float bottom = 0F;
			foreach (XRControl c in Controls)
			{
				if (!c.Visible) continue;
				c.PerformLayout();
				bottom = Math.Max(bottom, c.BottomF);
			}
			if (CanGrow && !ArrangesChildren && bottom > HeightF) HeightF = bottom;
		}

		public XRControl FindControl(string name, bool ignoreCase)
		{
			foreach (XRControl c in Controls)
			{
				if (string.Equals(c.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
					return c;
				XRControl found = c.FindControl(name, ignoreCase);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Whether this control lays its children out itself (tables, rows).</summary>
		internal virtual bool ArrangesChildren { get { return false; } }

		public virtual void BeginInit() { }
		public virtual void EndInit() { }

		/// <summary>Raises BeforePrint; a handler may cancel the printing of this control.</summary>
		protected virtual void OnBeforePrint(PrintEventArgs e)
		{
			BeforePrint?.Invoke(this, e);
		}

		protected virtual void OnAfterPrint(EventArgs e)
		{
			AfterPrint?.Invoke(this, e);
		}

		/// <summary>Raises BeforePrint; returns false when a handler cancelled the printing.</summary>
		internal bool DoBeforePrint()
		{
			PrintEventArgs e = new PrintEventArgs();
			OnBeforePrint(e);
			return !e.Cancel;
		}

		internal void DoAfterPrint()
		{
			OnAfterPrint(EventArgs.Empty);
		}

		/// <summary>The text printed for this control: its bound value (if any) or its Text.</summary>
		internal virtual string GetPrintText()
		{
			return Text;
		}

		/// <summary>
		/// Draws this control (without children) into <paramref name="rect"/>, in report units.
		/// </summary>
		internal protected virtual void DrawContent(Graphics g, RectangleF rect)
		{
			string text = GetPrintText();
			if (!string.IsNullOrEmpty(text))
				ReportPainter.DrawText(g, text, Font, ForeColor, TextAlignment, Padding.ToRectangle(rect, Dpi), WordWrap || Multiline);
		}

		/// <summary>The height the content needs at the given width (for CanGrow).</summary>
		internal protected virtual float MeasureContentHeight(Graphics g, float width)
		{
			string text = GetPrintText();
			if (string.IsNullOrEmpty(text)) return 0F;
			float padW = Padding.Left + Padding.Right, padH = Padding.Top + Padding.Bottom;
			SizeF sz = ReportPainter.MeasureText(g, text, Font, Math.Max(1F, width - padW), WordWrap || Multiline);
			return sz.Height + padH;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Parent != null) Parent.Controls.Remove(this);
				foreach (XRControl c in Controls.ToArray()) c.Dispose();
			}
			base.Dispose(disposing);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
