using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The rich text box of the program: shows RTF (or plain) text, can size itself to the text
    /// (AutoSizeMode), and can carry links put in with RtfFormatWithLink, whose clicks come to
    /// LinkClicked as QLinkClickedEventArgs with the link's ID.
    /// </summary>
    public partial class DevExpressRichTextEdit : DevExpress.XtraRichEdit.RichEditControl, IUseCustomFont
    {
        private sealed class TLinkRange
        {
            public int Start;
            public int Length;
            public RichEditLink Link;
        }

        private static readonly Regex FLinkPlaceholder = new Regex(@"\{(\d+)\}");

        private readonly List<TLinkRange> FLinks = new List<TLinkRange>();
        private readonly Dictionary<string, string> FActualRtf = new Dictionary<string, string>();
        private RichEditAutoSizeMode FAutoSizeMode = RichEditAutoSizeMode.None;
        private bool FAllowFocus = true;
        private bool FTransparent;
        private bool FUseDefaultPopupMenu = true;
        private string FLoadedText;
        private int FRowHeightMargin;
        private bool FSizing;
        private ContextMenuStrip FDefaultMenu;
        private Control FColorParent;

        public DevExpressRichTextEdit()
        {
            DetectUrls = false;
            EnableLink = true;
            LinkFontSize = 17F;
            LinkColor = Color.DodgerBlue;
        }

        /// <summary>Raised before the control sizes itself to its text; a handler may give another size.</summary>
        public event AutoResizeEventHandler AutoResize;

        /// <summary>False: the control never takes the focus (a read-only label made of rich text).</summary>
        [DefaultValue(true)]
        public bool AllowFocus
        {
            get { return FAllowFocus; }
            set
            {
                FAllowFocus = value;
                SetStyle(ControlStyles.Selectable, value);
                if (!value) TabStop = false;
            }
        }

        [DefaultValue(RichEditAutoSizeMode.None)]
        public RichEditAutoSizeMode AutoSizeMode
        {
            get { return FAutoSizeMode; }
            set { FAutoSizeMode = value; FitToText(); }
        }

        /// <summary>Pixels added to the height the text needs.</summary>
        [DefaultValue(0)]
        public int RowHeightMargin
        {
            get { return FRowHeightMargin; }
            set { FRowHeightMargin = Math.Max(0, value); FitToText(); }
        }

        /// <summary>The size of link text put in by RtfFormatWithLink, in RTF half-points (\fs).</summary>
        [DefaultValue(17F)]
        public float LinkFontSize { get; set; }

        /// <summary>The colour of link text.</summary>
        public Color LinkColor { get; set; }

        /// <summary>False: links show as links but a click raises nothing.</summary>
        [DefaultValue(true)]
        public bool EnableLink { get; set; }

        /// <summary>True: the control takes its parent's background colour, so it looks transparent.</summary>
        [DefaultValue(false)]
        public bool Transparent
        {
            get { return FTransparent; }
            set { FTransparent = value; FollowParentColor(); }
        }

        /// <summary>True: a right click shows the default menu (open link, copy, select all).</summary>
        [DefaultValue(true)]
        public bool UseDefaultPopupMenuDisplayLink
        {
            get { return FUseDefaultPopupMenu; }
            set { FUseDefaultPopupMenu = value; }
        }

        /// <summary>True when <paramref name="aText"/> is what LoadText last loaded.</summary>
        public bool IsSameText(string aText)
        {
            return FLoadedText != null && string.Equals(FLoadedText, aText ?? string.Empty, StringComparison.Ordinal);
        }

        /// <summary>Shows the text (RTF or plain); the same text again is not reloaded.</summary>
        public void LoadText(string aText)
        {
            LoadText(aText, false);
        }

        /// <summary>Shows the text (RTF or plain); with <paramref name="aForce"/> even when it is already shown.</summary>
        public void LoadText(string aText, bool aForce)
        {
            string text = aText ?? string.Empty;
            if (!aForce && IsSameText(text)) return;
            FLinks.Clear();
            SetContent(text);
            FLoadedText = text;
            FitToText();
        }

        /// <summary>The RTF the control showed for <paramref name="aText"/> when it was saved with SaveActualRTF; null if never.</summary>
        public string LoadActualRTF(string aText)
        {
            string rtf;
            return FActualRtf.TryGetValue(aText ?? string.Empty, out rtf) ? rtf : null;
        }

        /// <summary>Keeps the RTF the control shows for the source text <paramref name="aText"/>.</summary>
        public void SaveActualRTF(string aText, string aActualRtf)
        {
            FActualRtf[aText ?? string.Empty] = aActualRtf;
        }

        /// <summary>
        /// Fills the {0}, {1}, ... placeholders of an RTF template: a RichEditLink becomes link text
        /// (underlined, LinkColor, LinkFontSize) whose click raises LinkClicked with its ID; any other
        /// argument goes in as it is.
        /// </summary>
        public void RtfFormatWithLink(string aTemplate, params object[] aArgs)
        {
            List<RichEditLink> links = new List<RichEditLink>();
            string fs = ((int)Math.Round(LinkFontSize)).ToString(CultureInfo.InvariantCulture);
            string rtf = FLinkPlaceholder.Replace(aTemplate ?? string.Empty, m =>
            {
                int i = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                if (aArgs == null || i >= aArgs.Length) return m.Value;
                RichEditLink link = aArgs[i] as RichEditLink;
                if (link == null)
                    return aArgs[i] == null ? string.Empty : Convert.ToString(aArgs[i], CultureInfo.CurrentCulture);
                links.Add(link);
                return "{\\ul\\fs" + fs + " " + Quest.Tuning.Oracle.RTF.RTFEscape(link.Text) + "}";
            });
            FLinks.Clear();
            SetContent(rtf);
            FLoadedText = rtf;
            MarkLinks(links);
            FitToText();
        }

        /// <summary>The size the control needs to show <paramref name="aText"/> in its font, as AutoSizeMode sizes it.</summary>
        public Size GetTextSize(string aText)
        {
            string text = string.IsNullOrEmpty(aText) ? " " : aText;
            Padding pad = Padding;
            int border = BorderStyle == BorderStyle.None ? 0 : SystemInformation.Border3DSize.Width * 2;
            int extraW = pad.Horizontal + border + 4;
            int extraH = pad.Vertical + border + FRowHeightMargin + 2;
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl;
            Size s;
            if (FAutoSizeMode == RichEditAutoSizeMode.Horizontal || FAutoSizeMode == RichEditAutoSizeMode.Both || FAutoSizeMode == RichEditAutoSizeMode.None)
                s = TextRenderer.MeasureText(text, Font, new Size(int.MaxValue, int.MaxValue), flags);
            else
                s = TextRenderer.MeasureText(text, Font, new Size(Math.Max(1, Width - extraW), int.MaxValue), flags | TextFormatFlags.WordBreak);
            return new Size(s.Width + extraW, s.Height + extraH);
        }

        /// <summary>Takes the font the user chose for the place.</summary>
        public void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            if (aFont == null || Font.Equals(aFont)) return;
            Font = aFont;
            if (FLoadedText != null && !FLoadedText.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                LoadText(FLoadedText, true);
            FitToText();
        }

        private void SetContent(string aText)
        {
            if (aText.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                try { Rtf = aText; }
                catch (ArgumentException) { Text = aText; }
            }
            else Text = aText;
        }

        private void MarkLinks(List<RichEditLink> aLinks)
        {
            string shown = Text;
            int from = 0;
            int selStart = SelectionStart, selLength = SelectionLength;
            foreach (RichEditLink link in aLinks)
            {
                if (link.Text.Length == 0) continue;
                // the box may drop the spaces around a short link text
                string find = link.Text;
                int at = shown.IndexOf(find, from, StringComparison.Ordinal);
                if (at < 0 && find.Trim().Length > 0)
                {
                    find = find.Trim();
                    at = shown.IndexOf(find, from, StringComparison.Ordinal);
                }
                if (at < 0) continue;
                int len = find.Length;
                FLinks.Add(new TLinkRange { Start = at, Length = len, Link = link });
                Select(at, len);
                SelectionColor = LinkColor;
                from = at + len;
            }
            Select(selStart, selLength);
        }

        private TLinkRange LinkAt(Point aPoint)
        {
            if (FLinks.Count == 0 || TextLength == 0) return null;
            int index = GetCharIndexFromPosition(aPoint);
            Point at = GetPositionFromCharIndex(index);
            // past the end of a line the nearest character is returned: it must lie under the point
            if (Math.Abs(at.Y - aPoint.Y) > Font.Height * 2) return null;
            foreach (TLinkRange r in FLinks)
                if (index >= r.Start && index < r.Start + r.Length) return r;
            return null;
        }

        private void FitToText()
        {
            if (FSizing || FAutoSizeMode == RichEditAutoSizeMode.None || IsDisposed) return;
            FSizing = true;
            try
            {
                Size need = GetTextSize(Text);
                AutoResizeEventArgs e = new AutoResizeEventArgs(Text, need);
                AutoResize?.Invoke(this, e);
                Size s = e.Handled ? e.NewSize : need;
                switch (FAutoSizeMode)
                {
                    case RichEditAutoSizeMode.Horizontal:
                        Width = s.Width;
                        break;
                    case RichEditAutoSizeMode.Vertical:
                        Height = s.Height;
                        break;
                    case RichEditAutoSizeMode.VerticalGrow:
                        if (s.Height > Height) Height = s.Height;
                        break;
                    case RichEditAutoSizeMode.Both:
                        Size = s;
                        break;
                }
            }
            finally { FSizing = false; }
        }

        private void FollowParentColor()
        {
            if (FTransparent && Parent != null) BackColor = Parent.BackColor;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitToText();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (FAutoSizeMode == RichEditAutoSizeMode.Vertical || FAutoSizeMode == RichEditAutoSizeMode.VerticalGrow) FitToText();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitToText();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (FColorParent != null) FColorParent.BackColorChanged -= Parent_BackColorChanged;
            FColorParent = Parent;
            if (FColorParent != null) FColorParent.BackColorChanged += Parent_BackColorChanged;
            FollowParentColor();
        }

        private void Parent_BackColorChanged(object sender, EventArgs e)
        {
            FollowParentColor();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // a control that may not take the focus hands it on
            if (!FAllowFocus && Parent != null) Parent.SelectNextControl(this, true, true, true, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = EnableLink && LinkAt(e.Location) != null ? Cursors.Hand : (ReadOnly ? Cursors.Default : Cursors.IBeam);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            TLinkRange link = LinkAt(e.Location);
            if (e.Button == MouseButtons.Left && link != null && EnableLink)
                OnLinkClicked(new QLinkClickedEventArgs(link.Link.Text, link.Link.LinkID));
            else if (e.Button == MouseButtons.Right && FUseDefaultPopupMenu && ContextMenuStrip == null)
                ShowDefaultMenu(e.Location, link);
        }

        private void ShowDefaultMenu(Point aAt, TLinkRange aLink)
        {
            if (FDefaultMenu == null) FDefaultMenu = new ContextMenuStrip();
            FDefaultMenu.Items.Clear();
            if (aLink != null && EnableLink)
            {
                TLinkRange link = aLink;
                FDefaultMenu.Items.Add(link.Link.Text.Trim(), null, (s, a) => OnLinkClicked(new QLinkClickedEventArgs(link.Link.Text, link.Link.LinkID)));
                FDefaultMenu.Items.Add(new ToolStripSeparator());
            }
            FDefaultMenu.Items.Add("Copy", null, (s, a) => { if (SelectionLength > 0) Copy(); else if (TextLength > 0) Clipboard.SetText(Text); });
            FDefaultMenu.Items.Add("Select All", null, (s, a) => SelectAll());
            FDefaultMenu.Show(this, aAt);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && FDefaultMenu != null)
            {
                FDefaultMenu.Dispose();
                FDefaultMenu = null;
            }
            base.Dispose(disposing);
        }
    }
}
