// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit: the settings of a hyperlink editor
// (caption, link colour, the key that opens the link) and its OpenLink event; it draws a value as an underlined link.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		private string FCaption = string.Empty;
		private Color FLinkColor = Color.Empty;

		public RepositoryItemHyperLinkEdit()
		{
			TextEditStyle = TextEditStyles.HideTextEditor;
		}

		/// <summary>A hyperlink editor starts with no buttons.</summary>
		protected override void AddDefaultButtons() { }

		public override string EditorTypeName { get { return "HyperLinkEdit"; } }
		protected override Type EditorType { get { return typeof(HyperLinkEdit); } }

		public event OpenLinkEventHandler OpenLink;

		/// <summary>The text shown instead of the link itself, where set.</summary>
		public string Caption { get { return FCaption; } set { FCaption = value ?? string.Empty; OnPropertiesChanged(); } }
		public Color LinkColor { get { return FLinkColor; } set { FLinkColor = value; OnPropertiesChanged(); } }
		public KeyShortcut StartKey { get; set; } = new KeyShortcut(Keys.Control | Keys.Enter);
		public bool SingleClick { get; set; } = true;
		public bool ShowIcon { get; set; }
		public Image Image { get; set; }
		public HorzAlignment ImageAlignment { get; set; } = HorzAlignment.Near;
		public bool StartLinkOnClickingEmptySpace { get; set; } = true;
		public System.Diagnostics.ProcessWindowStyle BrowserWindowStyle { get; set; }

		/// <summary>
		/// Only the caption, link colour, start key, single-click setting and image are copied
		/// here, so ShowIcon, ImageAlignment, StartLinkOnClickingEmptySpace, BrowserWindowStyle and
		/// any OpenLink handlers keep their own values; DevExpress's Assign copies all of an item's
		/// settings and its event handlers.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemHyperLinkEdit source = item as RepositoryItemHyperLinkEdit;
			if (source == null) return;
			FCaption = source.FCaption;
			FLinkColor = source.FLinkColor;
			StartKey = source.StartKey;
			SingleClick = source.SingleClick;
			Image = source.Image;
		}

		/// <summary>The colour of the link text.</summary>
		public Color ActiveLinkColor { get { return FLinkColor != Color.Empty ? FLinkColor : Color.FromArgb(0, 102, 204); } }

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			return FCaption.Length > 0 ? FCaption : base.ConvertToDisplayText(format, editValue);
		}

		public override bool IsNullValue(object editValue)
		{
			return FCaption.Length == 0 && base.IsNullValue(editValue);
		}

		protected internal virtual void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLink?.Invoke(sender, e); }

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			string text = GetDisplayText(value);
			if (string.IsNullOrEmpty(text)) return;
			AppearanceObject app = appearance ?? Appearance;
			Font f = app.GetFont();
			using (Font link = new Font(f, f.Style | FontStyle.Underline))
			using (StringFormat sf = app.GetStringFormat())
			using (SolidBrush b = new SolidBrush(Enabled ? ActiveLinkColor : SystemColors.GrayText))
			{
				if (app.TextOptions.VAlignment == VertAlignment.Default) sf.LineAlignment = StringAlignment.Center;
				g.DrawString(text, link, b, bounds, sf);
			}
		}
	}
}
