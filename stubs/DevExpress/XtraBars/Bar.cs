// Stands in for DevExpress.XtraBars.Bar and BarOptions: a tool bar of a BarManager. It shows its links on a
// ToolStrip (a MenuStrip for the manager's main menu) placed on the BarDockControl its DockStyle names.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public partial class Bar : Component, IBarLinksOwner
	{
		private BarManager FManager;
		private string FBarName = string.Empty;
		private string FText = string.Empty;
		private int FDockCol;
		private int FDockRow;
		private BarDockStyle FDockStyle = BarDockStyle.Top;
		private Point FFloatLocation;
		private Size FFloatSize;
		private int FOffset;
		private bool FVisible = true;
		private StandaloneBarDockControl FStandaloneBarDockControl;
		private readonly BarOptions FOptionsBar = new BarOptions();
		private readonly BarItemAppearance FBarAppearance = new BarItemAppearance();
		private readonly BarItemLinkCollection FItemLinks;
		private ToolStrip FStrip;
		// where the designer put the bar, for Reset
		private BarDockStyle FInitialDockStyle = BarDockStyle.Top;
		private int FInitialDockRow, FInitialDockCol, FInitialOffset;
		private bool FInitialVisible = true;

		public Bar()
		{
			FItemLinks = new BarItemLinkCollection(this);
			FOptionsBar.Changed += delegate { ApplyOptions(); RequestLayout(); };
			FBarAppearance.Changed += delegate { ApplyAppearance(); };
		}

		public Bar(BarManager manager) : this()
		{
			if (manager != null) manager.Bars.Add(this);
		}

		public Bar(BarManager manager, string name) : this(manager)
		{
			BarName = name;
			Text = name;
		}

		public BarManager Manager
		{
			get { return FManager; }
			set
			{
				if (FManager == value) return;
				if (FManager != null) FManager.Bars.Remove(this);
				if (value != null) value.Bars.Add(this);
			}
		}

		internal void SetManager(BarManager manager)
		{
			FManager = manager;
		}

		/// <summary>The bar's name, by which the manager's Bars finds it.</summary>
		public string BarName
		{
			get { return FBarName; }
			set { FBarName = value ?? string.Empty; }
		}

		/// <summary>The caption of the bar (shown in the toolbars menu).</summary>
		public string Text
		{
			get { return FText; }
			set { FText = value ?? string.Empty; if (FStrip != null) FStrip.Text = FText; }
		}

		public int DockCol
		{
			get { return FDockCol; }
			set { FDockCol = value; RequestLayout(); }
		}

		public int DockRow
		{
			get { return FDockRow; }
			set { FDockRow = value; RequestLayout(); }
		}

		public BarDockStyle DockStyle
		{
			get { return FDockStyle; }
			set { FDockStyle = value; RequestLayout(); }
		}

		public Point FloatLocation { get { return FFloatLocation; } set { FFloatLocation = value; } }

		public Size FloatSize { get { return FFloatSize; } set { FFloatSize = value; } }

		/// <summary>The least distance of the bar from the start of its row.</summary>
		public int Offset
		{
			get { return FOffset; }
			set { FOffset = value; RequestLayout(); }
		}

		public bool Visible
		{
			get { return FVisible; }
			set { if (FVisible == value) return; FVisible = value; RequestLayout(); }
		}

		/// <summary>The standalone dock control the bar sits on when DockStyle is Standalone.</summary>
		public StandaloneBarDockControl StandaloneBarDockControl
		{
			get { return FStandaloneBarDockControl; }
			set
			{
				FStandaloneBarDockControl = value;
				if (value != null) FDockStyle = BarDockStyle.Standalone;
				RequestLayout();
			}
		}

		public BarOptions OptionsBar { get { return FOptionsBar; } }

		public BarItemAppearance BarAppearance { get { return FBarAppearance; } }

		public BarItemLinkCollection ItemLinks { get { return FItemLinks; } }

		/// <summary>The designer's description of the links; changing it changes ItemLinks.</summary>
		public LinksInfo LinksPersistInfo { get { return FItemLinks.Infos; } }

		/// <summary>Whether the bar is its manager's main menu.</summary>
		public bool IsMainMenu { get { return FManager != null && FManager.MainMenu == this; } }

		public bool IsStatusBar { get { return FManager != null && FManager.StatusBar == this; } }

		/// <summary>The bar's place on its dock control (empty while it is not shown).</summary>
		public Rectangle Bounds
		{
			get { return FStrip != null && FStrip.Parent != null && FStrip.Visible ? FStrip.Bounds : Rectangle.Empty; }
		}

		/// <summary>The dock control the bar sits on, from its DockStyle.</summary>
		public BarDockControl DockControl
		{
			get { return FManager == null ? null : FManager.GetDockControl(this); }
		}

		public BarItemLink AddItem(BarItem item)
		{
			return FItemLinks.Add(item);
		}

		public void AddItems(BarItem[] items)
		{
			FItemLinks.AddRange(items);
		}

		public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item)
		{
			return FItemLinks.Insert(beforeLink, item);
		}

		public void RemoveLink(BarItemLink link)
		{
			FItemLinks.Remove(link);
		}

		public void ClearLinks()
		{
			FItemLinks.Clear();
		}

		/// <summary>Puts the bar back where the designer placed it and shows it again.</summary>
		public void Reset()
		{
			FDockStyle = FInitialDockStyle;
			FDockRow = FInitialDockRow;
			FDockCol = FInitialDockCol;
			FOffset = FInitialOffset;
			FVisible = FInitialVisible;
			if (FStrip != null) OnLinksChanged();
			RequestLayout();
		}

		/// <summary>Takes the present place of the bar as the designer's (called when the manager ends loading).</summary>
		internal void StoreInitialState()
		{
			FInitialDockStyle = FDockStyle;
			FInitialDockRow = FDockRow;
			FInitialDockCol = FDockCol;
			FInitialOffset = FOffset;
			FInitialVisible = FVisible;
		}

		/// <summary>The tool strip showing the bar, made when first wanted.</summary>
		internal ToolStrip Strip
		{
			get
			{
				if (FStrip == null || FStrip.IsDisposed)
				{
					FStrip = IsMainMenu ? new MenuStrip() : new ToolStrip();
					FStrip.GripStyle = ToolStripGripStyle.Hidden;
					FStrip.Dock = System.Windows.Forms.DockStyle.None;
					FStrip.AutoSize = false;
					FStrip.Text = FText;
					FStrip.Tag = this;
					FStrip.MouseUp += Strip_MouseUp;
					FStrip.ImageScalingSize = new Size(16, 16);
					ApplyOptions();
					ApplyAppearance();
					BarViews.Fill(FStrip.Items, FItemLinks, IsMainMenu);
				}
				return FStrip;
			}
		}

		internal bool HasStrip { get { return FStrip != null && !FStrip.IsDisposed; } }

		private void Strip_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right || FManager == null) return;
			if (FStrip.GetItemAt(e.Location) != null && !(FStrip.GetItemAt(e.Location) is ToolStripSeparator)) return;
			FManager.ShowToolbarsMenu(FStrip.PointToScreen(e.Location));
		}

		private void ApplyOptions()
		{
			if (FStrip == null) return;
			FStrip.LayoutStyle = FOptionsBar.MultiLine ? ToolStripLayoutStyle.Flow
				: (FDockStyle == BarDockStyle.Left || FDockStyle == BarDockStyle.Right)
					? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			FStrip.RenderMode = FOptionsBar.DrawBorder ? ToolStripRenderMode.ManagerRenderMode : ToolStripRenderMode.System;
		}

		private void ApplyAppearance()
		{
			if (FStrip == null) return;
			DevExpress.Utils.AppearanceObject normal = FBarAppearance.Normal;
			if (!normal.Options.UseBackColor && FManager != null && FManager.Controller != null)
				normal = FManager.Controller.AppearancesBar.BarAppearance.Normal;
			if (normal.Options.UseBackColor && normal.BackColor.A == 255) FStrip.BackColor = normal.BackColor;
			if (normal.Options.UseForeColor) FStrip.ForeColor = normal.ForeColor;
			if (normal.Options.UseFont) FStrip.Font = normal.Font;
		}

		/// <summary>Shows the links anew (they changed) and lays the bars out again.</summary>
		public void OnLinksChanged()
		{
			if (FStrip != null && !FStrip.IsDisposed)
			{
				if (FStrip.InvokeRequired && FStrip.IsHandleCreated)
				{
					FStrip.BeginInvoke(new MethodInvoker(OnLinksChanged));
					return;
				}
				BarViews.Fill(FStrip.Items, FItemLinks, IsMainMenu);
			}
			RequestLayout();
		}

		void IBarLinksOwner.OnLinksChanged()
		{
			OnLinksChanged();
		}

		private void RequestLayout()
		{
			if (FManager != null) FManager.LayoutBars();
		}

		/// <summary>Takes the tool strip off its dock control and drops it (the manager places bars anew).</summary>
		internal void ReleaseStrip()
		{
			if (FStrip == null) return;
			if (FStrip.Parent != null) FStrip.Parent.Controls.Remove(FStrip);
			BarViews.Release(FStrip.Items);
			FStrip.Dispose();
			FStrip = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (FManager != null) FManager.Bars.Remove(this);
				ReleaseStrip();
			}
			base.Dispose(disposing);
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(FText) ? FBarName : FText;
		}
	}

	/// <summary>The options of a bar.</summary>
	public partial class BarOptions
	{
		private bool FAllowQuickCustomization = true;
		private bool FAllowRename;
		private bool FDisableClose;
		private bool FDisableCustomization;
		private bool FDrawDragBorder = true;
		private bool FDrawSizeGrip;
		private bool FHidden;
		private bool FMultiLine;
		private bool FUseWholeRow;
		private bool FDrawBorder = true;
		private bool FAllowCollapse;
		private bool FRotateWhenVertical = true;

		internal event EventHandler Changed;

		public bool AllowQuickCustomization { get { return FAllowQuickCustomization; } set { FAllowQuickCustomization = value; } }
		public bool AllowRename { get { return FAllowRename; } set { FAllowRename = value; } }
		/// <summary>Whether the bar may not be hidden from the toolbars menu.</summary>
		public bool DisableClose { get { return FDisableClose; } set { FDisableClose = value; } }
		public bool DisableCustomization { get { return FDisableCustomization; } set { FDisableCustomization = value; } }
		public bool DrawDragBorder { get { return FDrawDragBorder; } set { FDrawDragBorder = value; OnChanged(); } }
		public bool DrawSizeGrip { get { return FDrawSizeGrip; } set { FDrawSizeGrip = value; OnChanged(); } }
		/// <summary>Whether the bar is left out of the toolbars menu.</summary>
		public bool Hidden { get { return FHidden; } set { FHidden = value; } }
		/// <summary>Whether the links wrap onto more lines when the bar is too narrow.</summary>
		public bool MultiLine { get { return FMultiLine; } set { FMultiLine = value; OnChanged(); } }
		/// <summary>Whether the bar takes its whole row.</summary>
		public bool UseWholeRow { get { return FUseWholeRow; } set { FUseWholeRow = value; OnChanged(); } }
		public bool DrawBorder { get { return FDrawBorder; } set { FDrawBorder = value; OnChanged(); } }
		public bool AllowCollapse { get { return FAllowCollapse; } set { FAllowCollapse = value; } }
		public bool RotateWhenVertical { get { return FRotateWhenVertical; } set { FRotateWhenVertical = value; OnChanged(); } }

		private void OnChanged()
		{
			EventHandler handler = Changed;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}
}
