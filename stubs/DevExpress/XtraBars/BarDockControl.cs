// Stands in for DevExpress.XtraBars.BarDockControl and StandaloneBarDockControl: the strips along the edges of a
// BarManager's form (or a control placed anywhere, for standalone bars) on which the manager lays its bars out in
// rows (DockRow) and columns (DockCol), sizing itself to them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public partial class BarDockControl : Control
	{
		private BarManager FManager;
		private BarDockStyle FDockStyle = BarDockStyle.None;
		private readonly List<Bar> FBars = new List<Bar>();
		private bool FArranging;

		public BarDockControl()
		{
			SetStyle(ControlStyles.Selectable, false);
			TabStop = false;
		}

		public BarManager Manager
		{
			get { return FManager; }
			set
			{
				if (FManager == value) return;
				if (value != null) value.DockControls.Add(this);
				else if (FManager != null) FManager.DockControls.Remove(this);
			}
		}

		internal void SetManager(BarManager manager)
		{
			FManager = manager;
		}

		/// <summary>The edge the control stands for; set with it, Dock follows.</summary>
		public BarDockStyle DockStyle
		{
			get
			{
				if (FDockStyle != BarDockStyle.None) return FDockStyle;
				switch (Dock)
				{
					case System.Windows.Forms.DockStyle.Top: return BarDockStyle.Top;
					case System.Windows.Forms.DockStyle.Bottom: return BarDockStyle.Bottom;
					case System.Windows.Forms.DockStyle.Left: return BarDockStyle.Left;
					case System.Windows.Forms.DockStyle.Right: return BarDockStyle.Right;
					default: return BarDockStyle.None;
				}
			}
			set
			{
				FDockStyle = value;
				switch (value)
				{
					case BarDockStyle.Top: Dock = System.Windows.Forms.DockStyle.Top; break;
					case BarDockStyle.Bottom: Dock = System.Windows.Forms.DockStyle.Bottom; break;
					case BarDockStyle.Left: Dock = System.Windows.Forms.DockStyle.Left; break;
					case BarDockStyle.Right: Dock = System.Windows.Forms.DockStyle.Right; break;
				}
				ArrangeBars();
			}
		}

		/// <summary>Whether the bars stand one below the other's columns (left and right edges).</summary>
		public bool IsVertical
		{
			get { BarDockStyle d = DockStyle; return d == BarDockStyle.Left || d == BarDockStyle.Right; }
		}

		/// <summary>Whether the bars are laid out in columns.</summary>
		internal virtual bool ArrangeVertically { get { return IsVertical; } }

		/// <summary>Whether the control sizes itself to its bars (the edges do; a standalone one keeps its size).</summary>
		protected virtual bool SizesToBars { get { return true; } }

		/// <summary>The bars on this control, in no order (the manager sets them).</summary>
		internal List<Bar> Bars { get { return FBars; } }

		/// <summary>Places the tool strips of the bars in rows and columns and fits the control's size to them.</summary>
		internal void ArrangeBars()
		{
			if (FArranging || IsDisposed) return;
			if (InvokeRequired && IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(ArrangeBars));
				return;
			}
			FArranging = true;
			try
			{
				List<Bar> bars = FBars.FindAll(b => b.Visible);
				bars.Sort((a, b) => a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));
				foreach (Bar bar in FBars)
				{
					if (!bar.HasStrip) continue;
					if (!bars.Contains(bar)) bar.Strip.Visible = false;
				}
				bool vertical = ArrangeVertically;
				int across = 0; // y of the next row (x of the next column when vertical)
				int i = 0;
				while (i < bars.Count)
				{
					int row = bars[i].DockRow;
					int j = i;
					int thickness = 0;
					while (j < bars.Count && bars[j].DockRow == row)
					{
						ToolStrip strip = PrepareStrip(bars[j], vertical);
						Size pref = strip.GetPreferredSize(Size.Empty);
						thickness = Math.Max(thickness, vertical ? pref.Width : pref.Height);
						j++;
					}
					int along = 0;
					int room = vertical ? ClientSize.Height : ClientSize.Width;
					for (int k = i; k < j; k++)
					{
						Bar bar = bars[k];
						ToolStrip strip = bar.Strip;
						Size pref = strip.GetPreferredSize(Size.Empty);
						int length = vertical ? pref.Height : pref.Width;
						along = Math.Max(along, Math.Min(bar.Offset, Math.Max(0, room - length)));
						// a bar taking the whole row, or the last of its row on the main menu, stretches to the end
						if (bar.OptionsBar.UseWholeRow || (k == j - 1 && bar.IsMainMenu) || bar.OptionsBar.MultiLine)
							length = Math.Max(length, room - along);
						// what does not fit in the room wraps (MultiLine) or goes to the bar's overflow menu
						if (room > along) length = Math.Min(length, room - along);
						if (bar.OptionsBar.MultiLine && !vertical)
						{
							strip.Width = length;
							thickness = Math.Max(thickness, strip.GetPreferredSize(new Size(length, 0)).Height);
						}
						strip.Bounds = vertical
							? new Rectangle(across, along, thickness, length)
							: new Rectangle(along, across, length, thickness);
						strip.Visible = true;
						along += length;
					}
					across += thickness;
					i = j;
				}
				if (SizesToBars)
				{
					if (vertical) { if (Width != across) Width = across; }
					else if (DockStyle == BarDockStyle.Top || DockStyle == BarDockStyle.Bottom) { if (Height != across) Height = across; }
				}
			}
			finally
			{
				FArranging = false;
			}
		}

		private ToolStrip PrepareStrip(Bar bar, bool vertical)
		{
			ToolStrip strip = bar.Strip;
			if (strip.Parent != this)
			{
				if (strip.Parent != null) strip.Parent.Controls.Remove(strip);
				Controls.Add(strip);
			}
			ToolStripLayoutStyle style = bar.OptionsBar.MultiLine && !vertical ? ToolStripLayoutStyle.Flow
				: vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			if (strip.LayoutStyle != style) strip.LayoutStyle = style;
			return strip;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			ArrangeBars();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			ArrangeBars();
		}
	}

	public partial class StandaloneBarDockControl : BarDockControl
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private bool FAutoSizeInLayoutControl;
		private bool FIsVertical;

		public StandaloneBarDockControl()
		{
			FAppearance.Changed += delegate
			{
				if (FAppearance.Options.UseBackColor) BackColor = FAppearance.BackColor;
				if (FAppearance.Options.UseForeColor) ForeColor = FAppearance.ForeColor;
			};
		}

		public AppearanceObject Appearance { get { return FAppearance; } }

		public bool AutoSizeInLayoutControl { get { return FAutoSizeInLayoutControl; } set { FAutoSizeInLayoutControl = value; } }

		/// <summary>Whether the bars stand in columns instead of rows.</summary>
		public new bool IsVertical
		{
			get { return FIsVertical; }
			set { FIsVertical = value; ArrangeBars(); }
		}

		internal override bool ArrangeVertically { get { return FIsVertical; } }

		protected override bool SizesToBars { get { return false; } }
	}
}
