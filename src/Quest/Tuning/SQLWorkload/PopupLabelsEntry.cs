using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
    /// <summary>
    /// One line (or layout mark) of a popup of labels, such as the tooltip of a grid cell: its
    /// kind, its text, a count (blank lines, columns) and its styles.
    /// </summary>
    public partial class PopupLabelsEntry
    {
        public PopupLabelsEntryType EntryType { get; private set; }
        public string Text { get; private set; }
        public int Count { get; private set; }
        public List<PopupLabelStyle> Styles { get; private set; }

        public PopupLabelsEntry(PopupLabelsEntryType aType)
            : this(aType, null)
        {
        }

        public PopupLabelsEntry(PopupLabelsEntryType aType, int aCount)
            : this(aType, null)
        {
            Count = aCount;
        }

        public PopupLabelsEntry(PopupLabelsEntryType aType, string aText, params PopupLabelStyle[] aStyles)
        {
            EntryType = aType;
            Text = aText ?? string.Empty;
            Styles = new List<PopupLabelStyle>(aStyles ?? new PopupLabelStyle[0]);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
