// Stands in for DevExpress.XtraBars.BarStaticItem: a caption shown on a bar or in a menu (a ToolStripLabel), with
// its own width, alignment and appearance.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
	public partial class BarStaticItem : BarItem
	{
		private BarStaticItemSize FAutoSize = BarStaticItemSize.Content;
		private BorderStyles FBorder = BorderStyles.Default;
		private StringAlignment FTextAlignment = StringAlignment.Center;
		private int FLeftIndent;
		private int FRightIndent;
		private readonly BarItemAppearance FItemAppearance = new BarItemAppearance();

		public BarStaticItem()
		{
			FItemAppearance.Changed += delegate { RefreshLinks(); };
		}

		public BarStaticItem(BarManager manager, string caption) : this()
		{
			if (manager != null) manager.Items.Add(this);
			Caption = caption;
		}

		/// <summary>How the width is found: None takes Width, Content the caption's width, Spring the rest of the bar.</summary>
		public BarStaticItemSize AutoSize
		{
			get { return FAutoSize; }
			set { FAutoSize = value; RefreshLinks(); }
		}

		public BorderStyles Border
		{
			get { return FBorder; }
			set { FBorder = value; RefreshLinks(); }
		}

		public StringAlignment TextAlignment
		{
			get { return FTextAlignment; }
			set { FTextAlignment = value; RefreshLinks(); }
		}

		public int LeftIndent { get { return FLeftIndent; } set { FLeftIndent = value; RefreshLinks(); } }

		public int RightIndent { get { return FRightIndent; } set { FRightIndent = value; RefreshLinks(); } }

		/// <summary>The colours and font of the caption.</summary>
		public BarItemAppearance ItemAppearance { get { return FItemAppearance; } }

		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripLabel label = new ToolStripLabel();
			label.Click += delegate { OnClick(link); };
			return label;
		}

		internal override void UpdateView(ToolStripItem view, BarItemLink link, bool inMenu)
		{
			base.UpdateView(view, link, inMenu);
			// a static item shows its caption whatever the paint style, unless it has an image only
			if (string.IsNullOrEmpty(view.Text) && view.Image == null) view.Text = link.Caption;
			view.DisplayStyle = view.Image != null && !string.IsNullOrEmpty(view.Text)
				? ToolStripItemDisplayStyle.ImageAndText
				: view.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			switch (FTextAlignment)
			{
				case StringAlignment.Near: view.TextAlign = ContentAlignment.MiddleLeft; break;
				case StringAlignment.Far: view.TextAlign = ContentAlignment.MiddleRight; break;
				default: view.TextAlign = ContentAlignment.MiddleCenter; break;
			}
			view.Padding = new Padding(FLeftIndent, 0, FRightIndent, 0);
			if (FAutoSize == BarStaticItemSize.None && link.Width > 0 && !inMenu)
			{
				view.AutoSize = false;
				view.Width = link.Width;
			}
			else if (link.Width <= 0)
				view.AutoSize = true;
			AppearanceObject normal = FItemAppearance.Normal;
			if (normal.Options.UseForeColor) view.ForeColor = normal.ForeColor;
			if (normal.Options.UseBackColor) view.BackColor = normal.BackColor;
			if (normal.Options.UseFont) view.Font = normal.Font;
		}
	}
}
