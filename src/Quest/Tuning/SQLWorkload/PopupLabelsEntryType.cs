namespace Quest.Tuning.SQLWorkload
{
    /// <summary>The kind of one line (or layout mark) of a popup of labels (PopupLabelsEntry).</summary>
    public enum PopupLabelsEntryType
    {
        /// <summary>An empty line.</summary>
        Empty = 0,
        /// <summary>A line of text in a given style.</summary>
        NormalStyle,
        /// <summary>A separating rule.</summary>
        Separator,
        /// <summary>Count blank lines.</summary>
        SpaceByCountOfN,
        /// <summary>An indented value in given styles.</summary>
        StyledSpace,
        /// <summary>The results of the scenario's statuses.</summary>
        ScenarioStatusResults,
        /// <summary>A header spanning Count columns.</summary>
        Header,
        /// <summary>Starts a part that is left out when it has nothing to show.</summary>
        Skip,
        /// <summary>Ends a part started by Skip.</summary>
        SkipEnd,
        /// <summary>A separator shown only when the part around it is shown.</summary>
        SkipSeparator,
        /// <summary>Starts a table of Count columns (0 ends it).</summary>
        Columns,
        /// <summary>A label cell.</summary>
        Label,
        /// <summary>A value cell.</summary>
        Value,
    }
}
