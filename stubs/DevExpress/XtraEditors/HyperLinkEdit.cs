// Stands in for DevExpress.XtraEditors.HyperLinkEdit: shows its value (or caption) as a link; a click or the start
// key raises OpenLink and, unless a handler handled it, opens the link.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	[DefaultEvent("OpenLink")]
	public partial class HyperLinkEdit : ButtonEdit
	{
		public HyperLinkEdit()
		{
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

		public event OpenLinkEventHandler OpenLink;

		protected override Color DefaultBackColor_ { get { return Parent != null ? Parent.BackColor : SystemColors.Window; } }

		/// <summary>Where the link text is drawn.</summary>
		protected Rectangle LinkBounds
		{
			get
			{
				Rectangle r = ContentBounds;
				Size s = TextRenderer.MeasureText(DisplayText ?? string.Empty, Font);
				int x = r.X + 1;
				if (Properties.Image != null) x += Properties.Image.Width + 3;
				return new Rectangle(x, r.Y + (r.Height - s.Height) / 2, Math.Min(s.Width, r.Right - x), s.Height);
			}
		}

		/// <summary>Raises OpenLink and, unless a handler handled it, opens the link (a web address or a file).</summary>
		public void ShowBrowser()
		{
			OpenLinkEventArgs e = new OpenLinkEventArgs(EditValue);
			Properties.RaiseOpenLink(this, e);
			OpenLink?.Invoke(this, e);
			if (e.Handled) return;
			string link = e.EditValue == null ? string.Empty : Convert.ToString(e.EditValue).Trim();
			// Only a web address or a file is opened: a link the program handles itself (a count, a command) is neither.
			if (!Uri.IsWellFormedUriString(link, UriKind.Absolute) && !System.IO.File.Exists(link)) return;
			try
			{
				System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(link) { UseShellExecute = true, WindowStyle = Properties.BrowserWindowStyle };
				System.Diagnostics.Process.Start(psi);
			}
			catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException || ex is System.IO.FileNotFoundException)
			{
				ErrorText = ex.Message;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// the link replaces the plain text the button editor would draw
			Rectangle r = ContentBounds;
			using (SolidBrush b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
			if (Properties.Image != null)
				e.Graphics.DrawImage(Properties.Image, r.X, r.Y + (r.Height - Properties.Image.Height) / 2, Properties.Image.Width, Properties.Image.Height);
			Rectangle lr = LinkBounds;
			using (Font link = new Font(Font, Font.Style | FontStyle.Underline))
				TextRenderer.DrawText(e.Graphics, DisplayText, link, new Rectangle(lr.X, r.Y, r.Right - lr.X, r.Height),
					Enabled ? Properties.ActiveLinkColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			if (HasBorder)
				e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(lr, 1, 0));
		}

		protected override bool PaintFocusRect { get { return false; } }

		private bool OverLink(Point p)
		{
			return Properties.StartLinkOnClickingEmptySpace ? ContentBounds.Contains(p) : LinkBounds.Contains(p);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Cursor = OverLink(e.Location) && !string.IsNullOrEmpty(DisplayText) ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// opens once what the press posted has run (the commit of the editor it took the focus from), as Windows reads posted messages before the release
			if (e.Button == MouseButtons.Left && Properties.SingleClick && OverLink(e.Location)) BeginInvoke(new MethodInvoker(ShowBrowser));
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (e.Button == MouseButtons.Left && !Properties.SingleClick && OverLink(e.Location)) ShowBrowser();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && Properties.StartKey != null && Properties.StartKey.IsExist && e.KeyData == Properties.StartKey.Key)
			{
				ShowBrowser();
				e.Handled = true;
			}
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
	}
}
