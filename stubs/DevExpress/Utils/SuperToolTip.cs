// Stands in for DevExpress.Utils.SuperToolTip, BaseToolTipItem, ToolTipItem, ToolTipTitleItem,
// ToolTipSeparatorItem and ToolTipItemCollection: a tool tip made of a title and text items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace DevExpress.Utils
{
	public abstract partial class BaseToolTipItem
	{
		private int FLeftIndent;
		private readonly AppearanceObject FAppearance = new AppearanceObject();

		public int LeftIndent { get { return FLeftIndent; } set { FLeftIndent = value; } }
		public AppearanceObject Appearance { get { return FAppearance; } }
		public virtual bool IsEmpty { get { return false; } }
	}

	public partial class ToolTipItem : BaseToolTipItem
	{
		private string FText = string.Empty;

		public string Text { get { return FText; } set { FText = value ?? string.Empty; } }
		public Image Image { get; set; }
		/// <summary>
		/// Only stored here; nothing in these stubs reads it, so tags are drawn as plain text,
		/// whereas DevExpress applies formatting tags in item text when this is on.
		/// </summary>
		public bool AllowHtmlText { get; set; }
		public override bool IsEmpty { get { return FText.Length == 0 && Image == null; } }
	}

	public partial class ToolTipTitleItem : ToolTipItem
	{
	}

	public partial class ToolTipSeparatorItem : BaseToolTipItem
	{
	}

	public partial class ToolTipItemCollection : List<BaseToolTipItem>
	{
		public ToolTipItem Add(string text)
		{
			ToolTipItem item = new ToolTipItem();
			item.Text = text;
			Add(item);
			return item;
		}

		public ToolTipTitleItem AddTitle(string text)
		{
			ToolTipTitleItem item = new ToolTipTitleItem();
			item.Text = text;
			Add(item);
			return item;
		}

		public ToolTipSeparatorItem AddSeparator()
		{
			ToolTipSeparatorItem item = new ToolTipSeparatorItem();
			Add(item);
			return item;
		}
	}

	public partial class SuperToolTip
	{
		private readonly ToolTipItemCollection FItems = new ToolTipItemCollection();
		private int FMaxWidth = 300;

		public ToolTipItemCollection Items { get { return FItems; } }

		public int MaxWidth { get { return FMaxWidth; } set { FMaxWidth = value; } }

		public bool AllowHtmlText { get; set; }

		public bool IsEmpty
		{
			get
			{
				foreach (BaseToolTipItem item in FItems)
					if (!(item is ToolTipSeparatorItem) && !item.IsEmpty) return false;
				return true;
			}
		}

		/// <summary>The title: the text of the first title item, or empty.</summary>
		public string Title
		{
			get
			{
				foreach (BaseToolTipItem item in FItems)
					if (item is ToolTipTitleItem) return ((ToolTipTitleItem)item).Text;
				return string.Empty;
			}
		}

		/// <summary>The text of the items that are not titles, one line each.</summary>
		public string Text
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (BaseToolTipItem item in FItems)
				{
					if (item is ToolTipTitleItem || !(item is ToolTipItem)) continue;
					if (sb.Length > 0) sb.AppendLine();
					sb.Append(((ToolTipItem)item).Text);
				}
				return sb.ToString();
			}
		}

		/// <summary>Fills the tip from a title and a text (either may be empty).</summary>
		public void Setup(string title, string text)
		{
			FItems.Clear();
			if (!string.IsNullOrEmpty(title)) FItems.AddTitle(title);
			if (!string.IsNullOrEmpty(text)) FItems.Add(text);
		}

		public override string ToString()
		{
			string title = Title, text = Text;
			if (title.Length == 0) return text;
			if (text.Length == 0) return title;
			return title + Environment.NewLine + text;
		}
	}
}
