// Stands in for DevExpress.XtraEditors.SplitContainerControl and SplitGroupPanel: two panels side by side
// (Horizontal) or one above the other, parted by a splitter the user drags; one panel keeps its size on resize.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	/// <summary>A panel of a split container.</summary>
	public partial class SplitGroupPanel : GroupControl
	{
		public SplitGroupPanel()
		{
			ShowCaption = false;
			BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		}

		public SplitContainerControl Owner { get { return Parent as SplitContainerControl; } }
	}

	public partial class SplitContainerControl : Control, ISupportInitialize
	{
		private readonly SplitGroupPanel FPanel1 = new SplitGroupPanel();
		private readonly SplitGroupPanel FPanel2 = new SplitGroupPanel();
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;
		private bool FHorizontal = true;
		private int FSplitterPosition = 100;
		private SplitFixedPanel FFixedPanel = SplitFixedPanel.Panel1;
		private SplitPanelVisibility FPanelVisibility = SplitPanelVisibility.Both;
		private bool FDragging;
		private int FDragOffset;
		private int FInitCount;
		private const int SplitterSize = 6;

		public SplitContainerControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ContainerControl, true);
			FLookAndFeel = new UserLookAndFeel(this);
			FPanel1.Name = "Panel1";
			FPanel2.Name = "Panel2";
			Controls.Add(FPanel1);
			Controls.Add(FPanel2);
			FAppearance.Changed += (s, e) => AppearanceHelper.Apply(this, FAppearance, false);
			Size = new Size(400, 300);
		}

		public event EventHandler SplitterMoved;
		public event EventHandler SplitterPositionChanged;
		public event EventHandler SplitGroupPanelCollapsed;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplitGroupPanel Panel1 { get { return FPanel1; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplitGroupPanel Panel2 { get { return FPanel2; } }

		public AppearanceObject Appearance { get { return FAppearance; } }
		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		/// <summary>True: the panels lie left and right; false: top and bottom.</summary>
		public bool Horizontal
		{
			get { return FHorizontal; }
			set { if (FHorizontal == value) return; FHorizontal = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The size of the fixed panel (Panel1 where none is fixed).</summary>
		public int SplitterPosition
		{
			get { return FSplitterPosition; }
			set
			{
				value = Math.Max(0, value);
				if (FSplitterPosition == value) return;
				FSplitterPosition = value;
				PerformLayout();
				if (FInitCount == 0) SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public SplitFixedPanel FixedPanel { get { return FFixedPanel; } set { FFixedPanel = value; PerformLayout(); } }

		public SplitPanelVisibility PanelVisibility
		{
			get { return FPanelVisibility; }
			set { FPanelVisibility = value; PerformLayout(); Invalidate(); }
		}

		public bool IsSplitterFixed { get; set; }
		public bool ShowCaption { get; set; }
		public bool AlwaysScrollActiveControlIntoView { get; set; } = true;

		/// <summary>Whether the collapsible panel is hidden.</summary>
		public bool Collapsed
		{
			get { return FPanelVisibility != SplitPanelVisibility.Both; }
			set
			{
				SplitPanelVisibility v = !value ? SplitPanelVisibility.Both
					: CollapsePanel == SplitCollapsePanel.Panel1 ? SplitPanelVisibility.Panel2 : SplitPanelVisibility.Panel1;
				if (v == FPanelVisibility) return;
				PanelVisibility = v;
				SplitGroupPanelCollapsed?.Invoke(this, EventArgs.Empty);
			}
		}

		public SplitCollapsePanel CollapsePanel { get; set; } = SplitCollapsePanel.None;

		private int Length { get { return FHorizontal ? ClientSize.Width : ClientSize.Height; } }

		/// <summary>The size Panel1 has now.</summary>
		private int Panel1Length
		{
			get
			{
				int len = Length;
				int p = FFixedPanel == SplitFixedPanel.Panel2 ? len - SplitterSize - FSplitterPosition : FSplitterPosition;
				return Math.Max(0, Math.Min(p, len - SplitterSize));
			}
		}

		public Rectangle SplitterBounds
		{
			get
			{
				int p = Panel1Length;
				return FHorizontal ? new Rectangle(p, 0, SplitterSize, ClientSize.Height) : new Rectangle(0, p, ClientSize.Width, SplitterSize);
			}
		}

		// Properties set while layout was suspended take effect once the control has its handle.
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Rectangle r = ClientRectangle;
			if (FPanelVisibility == SplitPanelVisibility.Panel1)
			{
				FPanel1.Visible = true; FPanel2.Visible = false;
				FPanel1.Bounds = r;
				return;
			}
			if (FPanelVisibility == SplitPanelVisibility.Panel2)
			{
				FPanel1.Visible = false; FPanel2.Visible = true;
				FPanel2.Bounds = r;
				return;
			}
			FPanel1.Visible = FPanel2.Visible = true;
			int p = Panel1Length;
			if (FHorizontal)
			{
				FPanel1.Bounds = new Rectangle(0, 0, p, r.Height);
				FPanel2.Bounds = new Rectangle(p + SplitterSize, 0, Math.Max(0, r.Width - p - SplitterSize), r.Height);
			}
			else
			{
				FPanel1.Bounds = new Rectangle(0, 0, r.Width, p);
				FPanel2.Bounds = new Rectangle(0, p + SplitterSize, r.Width, Math.Max(0, r.Height - p - SplitterSize));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (FPanelVisibility != SplitPanelVisibility.Both) return;
			Rectangle s = SplitterBounds;
			// The splitter is filled with the system control colour and given an etched 3D edge,
			// whereas the library paints its splitter with its skins.
			using (SolidBrush b = new SolidBrush(SystemColors.Control)) e.Graphics.FillRectangle(b, s);
			ControlPaint.DrawBorder3D(e.Graphics, s, Border3DStyle.Etched, FHorizontal ? Border3DSide.Left | Border3DSide.Right : Border3DSide.Top | Border3DSide.Bottom);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || IsSplitterFixed || FPanelVisibility != SplitPanelVisibility.Both) return;
			Rectangle s = SplitterBounds;
			if (!s.Contains(e.Location)) return;
			FDragging = true;
			FDragOffset = FHorizontal ? e.X - s.X : e.Y - s.Y;
			Capture = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (FDragging)
			{
				int p1 = Math.Max(0, Math.Min(Length - SplitterSize, (FHorizontal ? e.X : e.Y) - FDragOffset));
				SplitterPosition = FFixedPanel == SplitFixedPanel.Panel2 ? Length - SplitterSize - p1 : p1;
				return;
			}
			bool over = !IsSplitterFixed && FPanelVisibility == SplitPanelVisibility.Both && SplitterBounds.Contains(e.Location);
			Cursor = over ? (FHorizontal ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!FDragging) return;
			FDragging = false;
			Capture = false;
			SplitterMoved?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Swaps the panels' sizes so that the fixed panel keeps its size as the container resizes.</summary>
		public void SwapPanels()
		{
			FFixedPanel = FFixedPanel == SplitFixedPanel.Panel2 ? SplitFixedPanel.Panel1 : SplitFixedPanel.Panel2;
			FSplitterPosition = Math.Max(0, Length - SplitterSize - FSplitterPosition);
			PerformLayout();
		}

		public void BeginInit() { FInitCount++; SuspendLayout(); }

		public void EndInit()
		{
			if (FInitCount > 0) FInitCount--;
			ResumeLayout(true);
		}
	}
}
