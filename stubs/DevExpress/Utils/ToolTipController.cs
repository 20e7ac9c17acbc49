// Stands in for DevExpress.Utils.ToolTipController and its helpers (ToolTipType, ToolTipLocation, ToolTipAnchor,
// ToolTipIconType, ToolTipControlInfo, ToolTipControllerShowEventArgs, ToolTipControllerGetActiveObjectInfoEventArgs
// and its handler): shows tips for the controls it serves, and hints on demand, in a small window of its own.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum ToolTipType { Default, Standard, SuperTip, Flyout }
	public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, Fixed }
	public enum ToolTipAnchor { Default, Object, Cursor }
	public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

	/// <summary>What a tip shows for one object under the mouse.</summary>
	public partial class ToolTipControlInfo
	{
		public ToolTipControlInfo() { }

		public ToolTipControlInfo(object obj, string text) : this(obj, text, string.Empty) { }

		public ToolTipControlInfo(object obj, string text, string title)
		{
			Object = obj;
			Text = text;
			Title = title;
		}

		public ToolTipControlInfo(object obj, string text, string title, ToolTipIconType iconType) : this(obj, text, title)
		{
			IconType = iconType;
		}

		public object Object { get; set; }
		public string Text { get; set; }
		public string Title { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public ToolTipIconType IconType { get; set; }
		public ToolTipType ToolTipType { get; set; }
		public ToolTipLocation ToolTipLocation { get; set; }
		public Point ToolTipPosition { get; set; } = new Point(-10000, -10000);
		public bool ImmediateToolTip { get; set; }
		public int Interval { get; set; } = -1;
		public bool HideHintOnMouseMove { get; set; }
	}

	public partial class ToolTipControllerShowEventArgs : EventArgs
	{
		public ToolTipControllerShowEventArgs() { }

		public ToolTipControllerShowEventArgs(Control control, object obj, string toolTip)
		{
			SelectedControl = control;
			SelectedObject = obj;
			ToolTip = toolTip;
		}

		public string ToolTip { get; set; }
		public string Title { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public ToolTipType ToolTipType { get; set; }
		public ToolTipLocation ToolTipLocation { get; set; }
		public ToolTipIconType IconType { get; set; }
		public Control SelectedControl { get; set; }
		public object SelectedObject { get; set; }
		public bool ShowBeak { get; set; }
		public bool Rounded { get; set; }
		public bool AutoHide { get; set; } = true;
		public Image Image { get; set; }
	}

	public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object obj, ToolTipControlInfo info, Point controlMousePosition)
		{
			SelectedControl = control;
			SelectedObject = obj;
			Info = info;
			ControlMousePosition = controlMousePosition;
		}

		public Control SelectedControl { get; private set; }
		public object SelectedObject { get; set; }
		public ToolTipControlInfo Info { get; set; }
		public Point ControlMousePosition { get; private set; }
	}

	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
	public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

	public partial class ToolTipController : Component
	{
		private static ToolTipController FDefaultController;

		private readonly Dictionary<Control, string> FToolTips = new Dictionary<Control, string>();
		private readonly Dictionary<Control, string> FTitles = new Dictionary<Control, string>();
		private readonly Dictionary<Control, SuperToolTip> FSuperTips = new Dictionary<Control, SuperToolTip>();
		private readonly HashSet<Control> FClients = new HashSet<Control>();
		private readonly Timer FShowTimer = new Timer();
		private readonly Timer FHideTimer = new Timer();
		private HintWindow FWindow;
		private ToolTipControlInfo FPendingInfo;
		private Control FPendingControl;
		private object FShownObject;

		public ToolTipController()
		{
			FShowTimer.Tick += ShowTimer_Tick;
			FHideTimer.Tick += (s, e) => HideHint();
		}

		public ToolTipController(IContainer container) : this()
		{
			container?.Add(this);
		}

		/// <summary>The controller of controls that name none.</summary>
		public static ToolTipController DefaultController
		{
			get { return FDefaultController ?? (FDefaultController = new ToolTipController()); }
		}

		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
		public event ToolTipControllerBeforeShowEventHandler BeforeShow;

		public bool Active { get; set; } = true;
		public ToolTipType ToolTipType { get; set; } = ToolTipType.Default;
		public ToolTipLocation ToolTipLocation { get; set; } = ToolTipLocation.Default;
		/// <summary>
		/// Never drawn in this stub, and neither is the IconType of a hint's arguments; DevExpress
		/// shows the matching icon in the tip.
		/// </summary>
		public ToolTipIconType IconType { get; set; }
		public int InitialDelay { get; set; } = 500;
		public int AutoPopDelay { get; set; } = 5000;
		/// <summary>
		/// Never read in this stub, so moving to another object hides the hint and waits
		/// InitialDelay again; DevExpress uses this shorter delay while a hint is already visible.
		/// </summary>
		public int ReshowDelay { get; set; } = 100;
		/// <summary>
		/// ShowBeak and Rounded, here and in the show arguments, are stored but never drawn: the
		/// hint window is always a plain rectangle, unlike DevExpress, which can add a beak and
		/// round the corners.
		/// </summary>
		public bool ShowBeak { get; set; }
		public bool Rounded { get; set; }
		/// <summary>
		/// Ignored in this stub; text is measured and drawn as it is, tags included, whereas
		/// DevExpress applies formatting tags when this is on.
		/// </summary>
		public bool AllowHtmlText { get; set; }
		public bool KeepWhileHovered { get; set; }
		public bool CloseOnClick { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// Never read in this stub; the title is drawn in a bold copy of the window font with the
		/// colours of Appearance, unlike DevExpress, which styles the title with this appearance.
		/// </summary>
		public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();

		public bool IsHintVisible { get { return FWindow != null && FWindow.Visible; } }

		public void SetToolTip(Control control, string text)
		{
			if (control == null) return;
			if (string.IsNullOrEmpty(text)) FToolTips.Remove(control); else FToolTips[control] = text;
			AddClientControl(control);
		}

		public string GetToolTip(Control control)
		{
			string text;
			return control != null && FToolTips.TryGetValue(control, out text) ? text : null;
		}

		public void SetTitle(Control control, string title)
		{
			if (control == null) return;
			FTitles[control] = title;
			AddClientControl(control);
		}

		public string GetTitle(Control control)
		{
			string text;
			return control != null && FTitles.TryGetValue(control, out text) ? text : null;
		}

		public void SetSuperTip(Control control, SuperToolTip superTip)
		{
			if (control == null) return;
			if (superTip == null) FSuperTips.Remove(control); else FSuperTips[control] = superTip;
			AddClientControl(control);
		}

		public SuperToolTip GetSuperTip(Control control)
		{
			SuperToolTip tip;
			return control != null && FSuperTips.TryGetValue(control, out tip) ? tip : null;
		}

		/// <summary>Makes the controller show tips for a control when the mouse rests on it.</summary>
		public void AddClientControl(Control control)
		{
			if (control == null || !FClients.Add(control)) return;
			control.MouseMove += Client_MouseMove;
			control.MouseLeave += Client_MouseLeave;
			control.MouseDown += Client_MouseLeave;
			control.Disposed += Client_Disposed;
		}

		public void RemoveClientControl(Control control)
		{
			if (control == null || !FClients.Remove(control)) return;
			control.MouseMove -= Client_MouseMove;
			control.MouseLeave -= Client_MouseLeave;
			control.MouseDown -= Client_MouseLeave;
			control.Disposed -= Client_Disposed;
			FToolTips.Remove(control);
			FTitles.Remove(control);
			FSuperTips.Remove(control);
		}

		private void Client_Disposed(object sender, EventArgs e)
		{
			RemoveClientControl(sender as Control);
		}

		private void Client_MouseLeave(object sender, EventArgs e)
		{
			FShowTimer.Stop();
			FPendingInfo = null;
			HideHint();
		}

		private void Client_MouseMove(object sender, MouseEventArgs e)
		{
			if (!Active) return;
			Control control = (Control)sender;
			ToolTipControlInfo info = null;
			string text = GetToolTip(control);
			SuperToolTip superTip = GetSuperTip(control);
			if (!string.IsNullOrEmpty(text) || (superTip != null && !superTip.IsEmpty))
			{
				info = new ToolTipControlInfo(control, text, GetTitle(control));
				info.SuperTip = superTip;
			}
			ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, info, e.Location);
			GetActiveObjectInfo?.Invoke(this, args);
			info = args.Info;
			if (info == null || (string.IsNullOrEmpty(info.Text) && (info.SuperTip == null || info.SuperTip.IsEmpty)))
			{
				FShowTimer.Stop();
				FPendingInfo = null;
				if (FShownObject != null) HideHint();
				return;
			}
			if (IsHintVisible && Equals(info.Object, FShownObject)) return;
			if (IsHintVisible) HideHint();
			FPendingInfo = info;
			FPendingControl = control;
			FShowTimer.Stop();
			if (info.ImmediateToolTip) { ShowPending(); return; }
			FShowTimer.Interval = Math.Max(1, info.Interval >= 0 ? info.Interval : InitialDelay);
			FShowTimer.Start();
		}

		private void ShowTimer_Tick(object sender, EventArgs e)
		{
			FShowTimer.Stop();
			ShowPending();
		}

		private void ShowPending()
		{
			ToolTipControlInfo info = FPendingInfo;
			if (info == null) return;
			ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs(FPendingControl, info.Object, info.Text);
			args.Title = info.Title;
			args.SuperTip = info.SuperTip;
			args.ToolTipType = info.ToolTipType;
			args.IconType = info.IconType;
			args.ToolTipLocation = info.ToolTipLocation;
			Point at = info.ToolTipPosition.X > -10000 ? info.ToolTipPosition : Control.MousePosition;
			ShowHint(args, at);
			FShownObject = info.Object;
		}

		public void ShowHint(string toolTip)
		{
			ShowHint(toolTip, Control.MousePosition);
		}

		public void ShowHint(string toolTip, Point cursorPosition)
		{
			ShowHint(new ToolTipControllerShowEventArgs(null, null, toolTip), cursorPosition);
		}

		public void ShowHint(string toolTip, string title)
		{
			ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs(null, null, toolTip);
			args.Title = title;
			ShowHint(args, Control.MousePosition);
		}

		public void ShowHint(string toolTip, string title, Point cursorPosition)
		{
			ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs(null, null, toolTip);
			args.Title = title;
			ShowHint(args, cursorPosition);
		}

		public void ShowHint(string toolTip, ToolTipLocation location)
		{
			ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs(null, null, toolTip);
			args.ToolTipLocation = location;
			ShowHint(args, Control.MousePosition);
		}

		public void ShowHint(string toolTip, Control control, ToolTipLocation location)
		{
			ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs(control, null, toolTip);
			args.ToolTipLocation = location;
			Point at = control != null ? control.PointToScreen(new Point(0, control.Height)) : Control.MousePosition;
			ShowHint(args, at);
		}

		public void ShowHint(ToolTipControlInfo info)
		{
			ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs(null, info.Object, info.Text);
			args.Title = info.Title;
			args.SuperTip = info.SuperTip;
			ShowHint(args, info.ToolTipPosition.X > -10000 ? info.ToolTipPosition : Control.MousePosition);
		}

		public void ShowHint(ToolTipControllerShowEventArgs args)
		{
			ShowHint(args, Control.MousePosition);
		}

		/// <summary>Shows the hint of the arguments next to a point on the screen.</summary>
		public void ShowHint(ToolTipControllerShowEventArgs args, Point cursorPosition)
		{
			if (!Active || args == null) return;
			BeforeShow?.Invoke(this, args);
			string title = args.Title;
			string text = args.ToolTip;
			// A super tip is flattened here into its first title and its joined item texts in the
			// plain hint window, dropping item images, separators and MaxWidth; DevExpress lays
			// out each item in a super tip window.
			if (args.SuperTip != null && !args.SuperTip.IsEmpty && (ToolTipType != ToolTipType.Standard || string.IsNullOrEmpty(text)))
			{
				title = args.SuperTip.Title;
				text = args.SuperTip.Text;
			}
			if (string.IsNullOrEmpty(text) && string.IsNullOrEmpty(title)) { HideHint(); return; }
			if (FWindow == null || FWindow.IsDisposed) FWindow = new HintWindow(this);
			FWindow.ShowAt(title, text, args.Image, cursorPosition, args.ToolTipLocation == ToolTipLocation.Default ? ToolTipLocation : args.ToolTipLocation);
			FShownObject = args.SelectedObject;
			FHideTimer.Stop();
			if (args.AutoHide && AutoPopDelay > 0)
			{
				FHideTimer.Interval = AutoPopDelay;
				FHideTimer.Start();
			}
		}

		public void HideHint()
		{
			FHideTimer.Stop();
			FShownObject = null;
			if (FWindow != null && !FWindow.IsDisposed && FWindow.Visible) FWindow.Hide();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (Control c in new List<Control>(FClients)) RemoveClientControl(c);
				FShowTimer.Dispose();
				FHideTimer.Dispose();
				if (FWindow != null) FWindow.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>The borderless window a hint is drawn in; it never takes the focus.</summary>
		private sealed class HintWindow : Form
		{
			private readonly ToolTipController FOwner;
			private string FTitle, FText;
			private Image FImage;
			private const int Pad = 6;

			public HintWindow(ToolTipController owner)
			{
				FOwner = owner;
				FormBorderStyle = FormBorderStyle.None;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				TopMost = true;
				BackColor = SystemColors.Info;
				ForeColor = SystemColors.InfoText;
				SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			}

			protected override bool ShowWithoutActivation { get { return true; } }

			protected override CreateParams CreateParams
			{
				get
				{
					CreateParams cp = base.CreateParams;
					cp.ExStyle |= 0x08000000 | 0x00000080; // WS_EX_NOACTIVATE | WS_EX_TOOLWINDOW
					return cp;
				}
			}

			private Font TitleFont { get { return new Font(Font, FontStyle.Bold); } }

			public void ShowAt(string title, string text, Image image, Point cursor, ToolTipLocation location)
			{
				FTitle = title;
				FText = text;
				FImage = image;
				int maxWidth = 400;
				Size size;
				using (Graphics g = CreateGraphics())
				using (Font tf = TitleFont)
				{
					SizeF t = string.IsNullOrEmpty(FTitle) ? SizeF.Empty : g.MeasureString(FTitle, tf, maxWidth);
					SizeF s = string.IsNullOrEmpty(FText) ? SizeF.Empty : g.MeasureString(FText, Font, maxWidth);
					int imgW = FImage != null ? FImage.Width + Pad : 0;
					int w = (int)Math.Ceiling(Math.Max(t.Width, s.Width)) + imgW + Pad * 2;
					int h = (int)Math.Ceiling(t.Height + s.Height + (t.Height > 0 && s.Height > 0 ? Pad : 0)) + Pad * 2;
					if (FImage != null) h = Math.Max(h, FImage.Height + Pad * 2);
					size = new Size(w, h);
				}
				Point p;
				switch (location)
				{
					case ToolTipLocation.TopLeft: p = new Point(cursor.X - size.Width, cursor.Y - size.Height); break;
					case ToolTipLocation.TopCenter: p = new Point(cursor.X - size.Width / 2, cursor.Y - size.Height); break;
					case ToolTipLocation.TopRight: p = new Point(cursor.X, cursor.Y - size.Height); break;
					case ToolTipLocation.BottomLeft: p = new Point(cursor.X - size.Width, cursor.Y + 20); break;
					case ToolTipLocation.BottomCenter: p = new Point(cursor.X - size.Width / 2, cursor.Y + 20); break;
					case ToolTipLocation.LeftTop: case ToolTipLocation.LeftCenter: case ToolTipLocation.LeftBottom:
						p = new Point(cursor.X - size.Width - 4, cursor.Y); break;
					case ToolTipLocation.RightTop: case ToolTipLocation.RightCenter: case ToolTipLocation.RightBottom:
						p = new Point(cursor.X + 16, cursor.Y); break;
					default: p = new Point(cursor.X, cursor.Y + 20); break;
				}
				Rectangle screen = Screen.FromPoint(cursor).WorkingArea;
				p.X = Math.Max(screen.Left, Math.Min(p.X, screen.Right - size.Width));
				p.Y = Math.Max(screen.Top, Math.Min(p.Y, screen.Bottom - size.Height));
				Bounds = new Rectangle(p, size);
				if (!Visible) Show();
				Invalidate();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Graphics g = e.Graphics;
				Color back = FOwner.Appearance.BackColor != Color.Empty ? FOwner.Appearance.BackColor : BackColor;
				Color fore = FOwner.Appearance.ForeColor != Color.Empty ? FOwner.Appearance.ForeColor : ForeColor;
				using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, ClientRectangle);
				g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
				int x = Pad, y = Pad;
				if (FImage != null)
				{
					g.DrawImage(FImage, x, y);
					x += FImage.Width + Pad;
				}
				int width = Width - x - Pad;
				using (SolidBrush fb = new SolidBrush(fore))
				{
					if (!string.IsNullOrEmpty(FTitle))
					{
						using (Font tf = TitleFont)
						{
							SizeF t = g.MeasureString(FTitle, tf, width);
							g.DrawString(FTitle, tf, fb, new RectangleF(x, y, width, t.Height));
							y += (int)Math.Ceiling(t.Height) + Pad;
						}
					}
					if (!string.IsNullOrEmpty(FText))
						g.DrawString(FText, Font, fb, new RectangleF(x, y, width, Height - y - Pad + 2));
				}
			}
		}
	}
}
