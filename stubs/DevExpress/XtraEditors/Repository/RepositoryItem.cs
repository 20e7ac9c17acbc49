// Stands in for DevExpress.XtraEditors.Repository.RepositoryItem: the settings and events of an editor. A standalone
// editor owns one (its Properties); a grid or tree column shares one with the in-place editor it creates.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItem : Component, ISupportInitialize, ICloneable
	{
		private string FName = string.Empty;
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly AppearanceObject FAppearanceFocused = new AppearanceObject();
		private readonly AppearanceObject FAppearanceDisabled = new AppearanceObject();
		private readonly AppearanceObject FAppearanceReadOnly = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;
		private readonly FormatInfo FDisplayFormat = new FormatInfo();
		private readonly FormatInfo FEditFormat = new FormatInfo();
		private bool FReadOnly;
		private bool FEnabled = true;
		private bool FAutoHeight = true;
		private bool FAllowFocused = true;
		private BorderStyles FBorderStyle = BorderStyles.Default;
		private string FNullText = string.Empty;
		private int FInitCount;
		private BaseEdit FOwnerEdit;

		public RepositoryItem()
		{
			FLookAndFeel = new UserLookAndFeel(this);
			EventHandler changed = (s, e) => OnPropertiesChanged();
			FAppearance.Changed += changed;
			FAppearanceFocused.Changed += changed;
			FAppearanceDisabled.Changed += changed;
			FAppearanceReadOnly.Changed += changed;
			FLookAndFeel.StyleChanged += changed;
			FDisplayFormat.Changed += changed;
		}

		/// <summary>Raised when a setting changes; the owning editor (or container) shows it anew.</summary>
		public event EventHandler PropertiesChanged;

		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event CustomDisplayTextEventHandler CustomDisplayText;
		public event CancelEventHandler Validating;
		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event EventHandler Enter;
		public event EventHandler Leave;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event KeyPressEventHandler KeyPress;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;
		public event EventHandler Modified;

		public string Name { get { return FName; } set { FName = value ?? string.Empty; } }
		public object Tag { get; set; }

		/// <summary>The name of the editor this item sets up.</summary>
		public virtual string EditorTypeName { get { return "BaseEdit"; } }

		public AppearanceObject Appearance { get { return FAppearance; } }
		public AppearanceObject AppearanceFocused { get { return FAppearanceFocused; } }
		public AppearanceObject AppearanceDisabled { get { return FAppearanceDisabled; } }
		public AppearanceObject AppearanceReadOnly { get { return FAppearanceReadOnly; } }
		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }
		public FormatInfo DisplayFormat { get { return FDisplayFormat; } }
		public FormatInfo EditFormat { get { return FEditFormat; } }

		public bool ReadOnly { get { return FReadOnly; } set { FReadOnly = value; OnPropertiesChanged(); } }
		public bool Enabled { get { return FEnabled; } set { FEnabled = value; OnPropertiesChanged(); } }
		public bool AutoHeight { get { return FAutoHeight; } set { FAutoHeight = value; OnPropertiesChanged(); } }
		public bool AllowFocused { get { return FAllowFocused; } set { FAllowFocused = value; OnPropertiesChanged(); } }
		public BorderStyles BorderStyle { get { return FBorderStyle; } set { FBorderStyle = value; OnPropertiesChanged(); } }
		public string NullText { get { return FNullText; } set { FNullText = value ?? string.Empty; OnPropertiesChanged(); } }
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }
		public AccessibleRole AccessibleRole { get; set; } = AccessibleRole.Default;
		public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;
		public bool AllowMouseWheel { get; set; } = true;
		public string ExportMode { get; set; }

		/// <summary>The standalone editor whose Properties this is, or null for an item a container shares.</summary>
		public BaseEdit OwnerEdit { get { return FOwnerEdit; } }

		internal void SetOwnerEdit(BaseEdit edit) { FOwnerEdit = edit; }

		public bool IsLoading { get { return FInitCount > 0; } }

		public virtual void BeginInit() { FInitCount++; }

		public virtual void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0) OnPropertiesChanged();
		}

		/// <summary>
		/// BeginUpdate shares the BeginInit counter, so IsLoading also reads true between
		/// BeginUpdate and EndUpdate. DevExpress keeps the two apart: there, IsLoading is true only
		/// between BeginInit and EndInit.
		/// </summary>
		public virtual void BeginUpdate() { FInitCount++; }
		public virtual void EndUpdate() { EndInit(); }

		protected internal virtual void OnPropertiesChanged()
		{
			if (FInitCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The kind of editor that CreateEditor makes.</summary>
		protected virtual Type EditorType { get { return typeof(BaseEdit); } }

		/// <summary>Makes an editor that works with this item (the item is shared, not copied).</summary>
		public virtual BaseEdit CreateEditor()
		{
			BaseEdit edit = (BaseEdit)Activator.CreateInstance(EditorType);
			edit.AttachProperties(this);
			return edit;
		}

		/// <summary>Copies the settings (not the event handlers) of another item.</summary>
		public virtual void Assign(RepositoryItem item)
		{
			// DevExpress's Assign also copies the source's event handlers, and so does its Clone.
			// Here, handlers stay with the source, so a copy raises events only to handlers
			// attached to it afterwards. AccessibleRole, AllowHtmlDraw, AllowMouseWheel and
			// ExportMode are not copied here either, though DevExpress copies them with the other
			// settings.
			if (item == null) return;
			BeginUpdate();
			try
			{
				FAppearance.Assign(item.FAppearance);
				FAppearanceFocused.Assign(item.FAppearanceFocused);
				FAppearanceDisabled.Assign(item.FAppearanceDisabled);
				FAppearanceReadOnly.Assign(item.FAppearanceReadOnly);
				FLookAndFeel.Assign(item.FLookAndFeel);
				FDisplayFormat.Assign(item.FDisplayFormat);
				FEditFormat.Assign(item.FEditFormat);
				FReadOnly = item.FReadOnly;
				FEnabled = item.FEnabled;
				FAutoHeight = item.FAutoHeight;
				FAllowFocused = item.FAllowFocused;
				FBorderStyle = item.FBorderStyle;
				FNullText = item.FNullText;
				AccessibleName = item.AccessibleName;
				AccessibleDescription = item.AccessibleDescription;
				Tag = item.Tag;
			}
			finally { EndUpdate(); }
		}

		public virtual object Clone()
		{
			RepositoryItem copy = (RepositoryItem)Activator.CreateInstance(GetType());
			copy.Assign(this);
			copy.FName = FName;
			return copy;
		}

		/// <summary>The text shown for a value: the format applied, NullText for no value, CustomDisplayText last.</summary>
		public virtual string GetDisplayText(object editValue)
		{
			return GetDisplayText(FDisplayFormat, editValue);
		}

		public virtual string GetDisplayText(FormatInfo format, object editValue)
		{
			string text = IsNullValue(editValue) ? FNullText : ConvertToDisplayText(format ?? FDisplayFormat, editValue);
			return RaiseCustomDisplayText(editValue, text);
		}

		protected virtual string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			return format.GetDisplayText(editValue);
		}

		public virtual bool IsNullValue(object editValue)
		{
			return editValue == null || editValue is DBNull;
		}

		protected internal string RaiseCustomDisplayText(object value, string text)
		{
			if (CustomDisplayText == null) return text;
			CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, text);
			CustomDisplayText(OwnerEdit ?? (object)this, e);
			return e.DisplayText;
		}

		/// <summary>Draws a value as this editor shows it, for containers that paint cells themselves.</summary>
		public virtual void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			AppearanceObject app = appearance ?? FAppearance;
			string text = GetDisplayText(value);
			if (string.IsNullOrEmpty(text)) return;
			using (StringFormat sf = app.GetStringFormat())
			using (SolidBrush b = new SolidBrush(app.GetForeColor()))
				g.DrawString(text, app.GetFont(), b, bounds, sf);
		}

		protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
		protected internal virtual void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
		protected internal virtual void RaiseModified(object sender, EventArgs e) { Modified?.Invoke(sender, e); }
		protected internal virtual void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
		protected internal virtual void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
		protected internal virtual void RaiseDoubleClick(object sender, EventArgs e) { DoubleClick?.Invoke(sender, e); }
		protected internal virtual void RaiseEnter(object sender, EventArgs e) { Enter?.Invoke(sender, e); }
		protected internal virtual void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
		protected internal virtual void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
		protected internal virtual void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
		protected internal virtual void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
		protected internal virtual void RaiseMouseDown(object sender, MouseEventArgs e) { MouseDown?.Invoke(sender, e); }
		protected internal virtual void RaiseMouseUp(object sender, MouseEventArgs e) { MouseUp?.Invoke(sender, e); }
	}
}
