/*
 * Keeps EditValue a TimeSpan from zero to 23:59:59 in whole seconds. Every way a value comes in
 * passes through Normalize: the TimeSpan and Time setters, NormalizeEditValue, ParseEditText and
 * the Up/Down keys. DisplayText shows the span as a time of day, in the display format or HH:mm:ss
 * when none is set.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// An editor of a length of time (hours, minutes, seconds under a day), shown and typed in
    /// the display format (e.g. HH:mm:ss); Up and Down add or take a second.
    /// </summary>
    public partial class TimeSpanEdit : ButtonEdit
    {
        private const string DefaultFormat = "HH:mm:ss";

        public TimeSpanEdit()
        {
            EditValue = System.TimeSpan.Zero;
        }

        /// <summary>The length of time edited.</summary>
        [Bindable(true)]
        public TimeSpan TimeSpan
        {
            // Any EditValue that is not a TimeSpan, null included, reads as zero.
            get { return EditValue is TimeSpan ? (TimeSpan)EditValue : System.TimeSpan.Zero; }
            set { EditValue = Normalize(value); }
        }

        /// <summary>The length of time as a time of day (its Hour, Minute and Second parts).</summary>
        [Browsable(false)]
        public DateTime Time
        {
            // The date part is DateTime.MinValue's day, so only the Hour, Minute and Second parts
            // carry the span.
            get { return DateTime.MinValue.Add(TimeSpan); }
            set { TimeSpan = value.TimeOfDay; }
        }

        /// <summary>
        /// Below zero gives zero and above 23:59:59 gives 23:59:59; otherwise fractions are
        /// dropped, so 1.9 s gives 1 s, -5 s gives 00:00:00 and 25 h gives 23:59:59.
        /// </summary>
        private static TimeSpan Normalize(TimeSpan aValue)
        {
            if (aValue < System.TimeSpan.Zero) return System.TimeSpan.Zero;
            TimeSpan max = System.TimeSpan.FromDays(1) - System.TimeSpan.FromSeconds(1);
            return aValue > max ? max : System.TimeSpan.FromSeconds(Math.Floor(aValue.TotalSeconds));
        }

        private string Format
        {
            get
            {
                string f = Properties.DisplayFormat.FormatString;
                return string.IsNullOrEmpty(f) ? DefaultFormat : f;
            }
        }

        public override string DisplayText
        {
            // A DateTime is formatted, not the TimeSpan, so the format's HH, mm and ss fields
            // apply.
            get { return DateTime.MinValue.Add(TimeSpan).ToString(Format, CultureInfo.CurrentCulture); }
        }

        protected override object NormalizeEditValue(object value)
        {
            if (value is TimeSpan) return Normalize((TimeSpan)value);
            if (value is DateTime) return Normalize(((DateTime)value).TimeOfDay);
            // A number counts as seconds: 3661 gives 01:01:01 and 2.7 gives 00:00:02.
            if (value is int || value is long || value is decimal || value is double)
                return Normalize(System.TimeSpan.FromSeconds(Convert.ToDouble(value, CultureInfo.InvariantCulture)));
            string s = value as string;
            if (s != null) return ParseEditText(s);
            return System.TimeSpan.Zero;
        }

        protected override object ParseEditText(string text)
        {
            string s = (text ?? string.Empty).Trim();
            DateTime dt;
            // The display format is tried first, so "07:05:09" gives 7 h 5 min 9 s; then TimeSpan
            // syntax, where "1:30" gives 1 h 30 min; then a whole number.
            if (DateTime.TryParseExact(s, Format, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out dt)) return Normalize(dt.TimeOfDay);
            TimeSpan ts;
            if (System.TimeSpan.TryParse(s, CultureInfo.CurrentCulture, out ts)) return Normalize(ts);
            int seconds;
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out seconds)) return Normalize(System.TimeSpan.FromSeconds(seconds));
            // what cannot be read keeps the value there was
            return TimeSpan;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Modifier bits are masked off, so Shift+Up also counts, and the arrows reach
            // OnKeyDown.
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // A key already handled, or a read-only editor, changes nothing.
            if (e.Handled || Properties.ReadOnly) return;
            // The step goes through the setter, so Down at 00:00:00 stays at zero and Up at
            // 23:59:59 stays there.
            if (e.KeyCode == Keys.Up) { TimeSpan = TimeSpan + System.TimeSpan.FromSeconds(1); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { TimeSpan = TimeSpan - System.TimeSpan.FromSeconds(1); e.Handled = true; }
        }
    }
}
