// Stands in for DevExpress.XtraEditors.BaseEdit: the base of every editor. It holds an edit value, shows it (through
// a WinForms control that a derived editor puts inside), raises EditValueChanging/EditValueChanged, and carries the
// Properties (a RepositoryItem), appearance, border and tool tips.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	[DefaultEvent("EditValueChanged")]
	public partial class BaseEdit : Control, ISupportInitialize
	{
		private static ErrorProvider FErrorProvider;

		private RepositoryItem FProperties;
		private object FEditValue;
		private object FOldEditValue;
		private bool FIsModified;
		private int FInitCount;
		private string FErrorText = string.Empty;
		private readonly ToolTipHost FTips;
		private bool FSettingValue;

		public BaseEdit()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			FTips = new ToolTipHost(this);
			FProperties = CreateRepositoryItem();
			FProperties.SetOwnerEdit(this);
			FProperties.PropertiesChanged += Properties_PropertiesChanged;
			Size = DefaultEditSize;
		}

		protected virtual Size DefaultEditSize { get { return new Size(100, 20); } }

		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler Modified;
		public event InvalidValueExceptionEventHandler InvalidValue;
		public event CustomDisplayTextEventHandler CustomDisplayText;

		/// <summary>Whether Enter moves the focus on to the next control.</summary>
		public bool EnterMoveNextControl { get; set; }

		/// <summary>Whether a layout control sizes the editor to its content.</summary>
		public bool AutoSizeInLayoutControl { get; set; }

		/// <summary>The component that shows the editor's context menus.</summary>
		public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

		/// <summary>Makes the Properties object of this kind of editor.</summary>
		protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItem Properties { get { return FProperties; } }

		public virtual string EditorTypeName { get { return FProperties.EditorTypeName; } }

		/// <summary>Makes this editor work with a shared item (an in-place editor of a grid or tree).</summary>
		protected internal virtual void AttachProperties(RepositoryItem item)
		{
			if (item == null || item == FProperties) return;
			FProperties.PropertiesChanged -= Properties_PropertiesChanged;
			FProperties = item;
			FProperties.PropertiesChanged += Properties_PropertiesChanged;
			OnPropertiesChanged();
		}

		private void Properties_PropertiesChanged(object sender, EventArgs e)
		{
			// a CustomDisplayText handler that recolours the editor changes its looks, not its text
			if (FInCustomDisplayText) ApplyAppearance();
			else if (FInitCount == 0) OnPropertiesChanged();
		}

		private bool FInCustomDisplayText;

		/// <summary>Shows the settings anew (appearance, read-only state, value text).</summary>
		protected virtual void OnPropertiesChanged()
		{
			ApplyAppearance();
			// the text is worked out when the editor is shown (its handle made), as it is painted then
			if (IsHandleCreated) UpdateDisplay();
			Invalidate();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			UpdateDisplay();
		}

		public UserLookAndFeel LookAndFeel { get { return FProperties.LookAndFeel; } }

		public BorderStyles BorderStyle { get { return FProperties.BorderStyle; } set { FProperties.BorderStyle = value; } }

		[Bindable(true)]
		public virtual object EditValue
		{
			get { return FEditValue; }
			set { SetEditValue(value, false); }
		}

		public object OldEditValue { get { return FOldEditValue; } }

		/// <summary>Changes the value: asks EditValueChanging first (which may cancel), then raises EditValueChanged.</summary>
		/// <returns>False when a handler cancelled the change.</returns>
		protected bool SetEditValue(object value, bool byUser)
		{
			value = NormalizeEditValue(value);
			if (ValuesEqual(FEditValue, value)) return true;
			if (FInitCount == 0 && !FSettingValue)
			{
				ChangingEventArgs ce = new ChangingEventArgs(FEditValue, value);
				OnEditValueChanging(ce);
				if (ce.Cancel)
				{
					UpdateDisplay();
					return false;
				}
				value = ce.NewValue;
			}
			FOldEditValue = FEditValue;
			FEditValue = value;
			FSettingValue = true;
			try { UpdateDisplay(); }
			finally { FSettingValue = false; }
			if (byUser) IsModified = true;
			if (FInitCount == 0) OnEditValueChanged();
			Invalidate();
			return true;
		}

		protected virtual object NormalizeEditValue(object value) { return value; }

		protected static bool ValuesEqual(object a, object b)
		{
			if (a == null || a is DBNull) return b == null || b is DBNull;
			return a.Equals(b);
		}

		protected virtual void OnEditValueChanging(ChangingEventArgs e)
		{
			FProperties.RaiseEditValueChanging(this, e);
			EditValueChanging?.Invoke(this, e);
		}

		protected virtual void OnEditValueChanged()
		{
			FProperties.RaiseEditValueChanged(this, EventArgs.Empty);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		public bool IsModified
		{
			get { return FIsModified; }
			set
			{
				bool raise = value && !FIsModified;
				FIsModified = value;
				if (raise)
				{
					FProperties.RaiseModified(this, EventArgs.Empty);
					Modified?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>The text of the value, as shown.</summary>
		public virtual string DisplayText
		{
			get
			{
				if (FProperties == null) return string.Empty; // asked by the base control's constructor, before the settings exist
				string text = FProperties.GetDisplayText(FEditValue);
				if (CustomDisplayText == null) return text;
				CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(FEditValue, text);
				FInCustomDisplayText = true;
				try { CustomDisplayText(this, e); }
				finally { FInCustomDisplayText = false; }
				return e.DisplayText;
			}
		}

		[Bindable(true)]
		public override string Text
		{
			get { return DisplayText; }
			set { ParseText(value); }
		}

		/// <summary>Sets the value from text (the text itself, for editors that keep text).</summary>
		protected virtual void ParseText(string text)
		{
			EditValue = text;
		}

		/// <summary>Puts the value into the control that shows it.</summary>
		protected virtual void UpdateDisplay()
		{
			base.Text = DisplayText;
			Invalidate();
		}

		public bool IsEditorActive { get { return ContainsFocus; } }

		public bool IsLoading { get { return FInitCount > 0; } }

		public virtual void BeginInit() { FInitCount++; }

		public virtual void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0) OnPropertiesChanged();
		}

		public virtual void Reset() { EditValue = null; IsModified = false; }

		/// <summary>Validates the value as on leaving the editor; true when it is valid.</summary>
		public virtual bool DoValidate()
		{
			CancelEventArgs e = new CancelEventArgs();
			// an editor with a control inside raises the item's Validating in OnValidating
			if (InnerControl == null) FProperties.RaiseValidating(this, e);
			OnValidating(e);
			if (!e.Cancel) OnValidated(EventArgs.Empty);
			return !e.Cancel;
		}

		protected void RaiseInvalidValue(InvalidValueExceptionEventArgs e)
		{
			InvalidValue?.Invoke(this, e);
		}

		public string ErrorText
		{
			get { return FErrorText; }
			set
			{
				FErrorText = value ?? string.Empty;
				if (FErrorProvider == null) FErrorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
				FErrorProvider.SetError(this, FErrorText);
			}
		}

		public string ToolTip { get { return FTips.ToolTip; } set { FTips.ToolTip = value; } }
		public string ToolTipTitle { get { return FTips.Title; } set { FTips.Title = value; } }
		public ToolTipIconType ToolTipIconType { get { return FTips.IconType; } set { FTips.IconType = value; } }
		public SuperToolTip SuperTip { get { return FTips.SuperTip; } set { FTips.SuperTip = value; } }
		public ToolTipController ToolTipController { get { return FTips.Controller; } set { FTips.Controller = value; } }

		/// <summary>The control inside that shows and edits the value, or null where the editor paints it itself.</summary>
		protected Control InnerControl { get; private set; }

		/// <summary>Puts a control inside the editor and passes its keyboard and mouse events on as the editor's.</summary>
		protected void SetInnerControl(Control inner)
		{
			InnerControl = inner;
			Controls.Add(inner);
			inner.KeyDown += (s, e) => { FProperties.RaiseKeyDown(this, e); if (!e.Handled) OnKeyDown(e); };
			inner.KeyUp += (s, e) => { FProperties.RaiseKeyUp(this, e); if (!e.Handled) OnKeyUp(e); };
			inner.KeyPress += (s, e) => { FProperties.RaiseKeyPress(this, e); if (!e.Handled) OnKeyPress(e); };
			inner.Click += (s, e) => OnClick(e);
			inner.DoubleClick += (s, e) => OnDoubleClick(e);
			inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
			inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
			inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
			inner.MouseEnter += (s, e) => OnMouseEnter(e);
			inner.MouseLeave += (s, e) => OnMouseLeave(e);
			inner.MouseWheel += (s, e) => OnMouseWheel(Translate(inner, e));
			LayoutInner();
		}

		private MouseEventArgs Translate(Control inner, MouseEventArgs e)
		{
			return new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
		}

		protected override void OnClick(EventArgs e)
		{
			FProperties.RaiseClick(this, e);
			base.OnClick(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			FProperties.RaiseDoubleClick(this, e);
			base.OnDoubleClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			FProperties.RaiseMouseDown(this, e);
			if (InnerControl == null && FProperties.AllowFocused && CanSelect) Focus();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			FProperties.RaiseMouseUp(this, e);
			base.OnMouseUp(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (InnerControl == null) FProperties.RaiseKeyDown(this, e);
			base.OnKeyDown(e);
			if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && e.Modifiers == Keys.None && Parent != null)
			{
				Parent.SelectNextControl(this, true, true, true, true);
				e.Handled = true;
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			FProperties.RaiseEnter(this, e);
			base.OnEnter(e);
			ApplyAppearance();
		}

		protected override void OnLeave(EventArgs e)
		{
			FProperties.RaiseLeave(this, e);
			base.OnLeave(e);
			ApplyAppearance();
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			if (InnerControl != null) FProperties.RaiseValidating(this, e);
			base.OnValidating(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (InnerControl != null && InnerControl.CanFocus) InnerControl.Focus();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			ApplyAppearance();
		}

		/// <summary>The appearance in force now: disabled, read-only, focused or plain.</summary>
		protected AppearanceObject ActiveAppearance
		{
			get
			{
				AppearanceObject app = new AppearanceObject(FProperties.Appearance);
				AppearanceObject over = !Enabled ? FProperties.AppearanceDisabled
					: FProperties.ReadOnly ? FProperties.AppearanceReadOnly
					: ContainsFocus ? FProperties.AppearanceFocused : null;
				if (over != null)
				{
					if (over.Options.UseBackColor) app.BackColor = over.BackColor;
					if (over.Options.UseForeColor) app.ForeColor = over.ForeColor;
					if (over.Options.UseFont) app.Font = over.Font;
				}
				return app;
			}
		}

		protected virtual Color DefaultBackColor_ { get { return SystemColors.Window; } }

		/// <summary>Applies the appearance to the editor and the control inside.</summary>
		protected virtual void ApplyAppearance()
		{
			AppearanceObject app = ActiveAppearance;
			Color back = app.Options.UseBackColor && app.BackColor != Color.Empty ? app.BackColor
				: (FProperties.ReadOnly || !Enabled) && InnerControl != null ? SystemColors.Control : DefaultBackColor_;
			if (back.A < 255 && back != Color.Transparent) back = Color.FromArgb(255, back);
			base.BackColor = back;
			if (app.Options.UseForeColor && app.ForeColor != Color.Empty) base.ForeColor = app.ForeColor; else ResetForeColor();
			if (app.Options.UseFont) base.Font = app.GetFont(); else if (Parent != null) ResetFont();
			if (InnerControl != null)
			{
				if (back != Color.Transparent) InnerControl.BackColor = back;
				InnerControl.ForeColor = ForeColor;
				InnerControl.Font = Font;
			}
			LayoutInner();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			ApplyAppearance();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (InnerControl != null) InnerControl.Font = Font;
			LayoutInner();
		}

		protected virtual bool HasBorder { get { return FProperties.BorderStyle != BorderStyles.NoBorder; } }

		/// <summary>Whether the editor draws a focus rectangle around its content.</summary>
		protected virtual bool PaintFocusRect { get { return InnerControl == null; } }

		/// <summary>The client area inside the border.</summary>
		protected virtual Rectangle ContentBounds
		{
			get
			{
				Rectangle r = ClientRectangle;
				if (HasBorder) r.Inflate(-2, -2);
				return r;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			LayoutInner();
		}

		/// <summary>Places the control inside within the content bounds.</summary>
		protected virtual void LayoutInner()
		{
			if (InnerControl == null) return;
			Rectangle r = ContentBounds;
			InnerControl.Bounds = r;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (InnerControl == null) DrawContent(e.Graphics, ContentBounds);
			if (HasBorder)
			{
				Color c = ActiveAppearance.Options.UseBorderColor ? ActiveAppearance.BorderColor : SystemColors.ControlDark;
				using (Pen p = new Pen(c)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
			}
			if (Focused && PaintFocusRect && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ContentBounds, -1, -1));
		}

		/// <summary>Draws the value in editors with no control inside.</summary>
		protected virtual void DrawContent(Graphics g, Rectangle bounds)
		{
			FProperties.DrawEditValue(g, bounds, FEditValue, ActiveAppearance);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				FProperties.PropertiesChanged -= Properties_PropertiesChanged;
				ToolTipController = null;
			}
			base.Dispose(disposing);
		}
	}
}
