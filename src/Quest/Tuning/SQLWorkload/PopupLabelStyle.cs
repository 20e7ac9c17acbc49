namespace Quest.Tuning.SQLWorkload
{
    /// <summary>The look of a popup line (PopupLabelsEntry): font styles, back styles (BS) and fore colours (FG).</summary>
    public enum PopupLabelStyle
    {
        Normal = 0,
        SubTitleFontStyle,
        StyledSpace_ForTestRunSettings_NumberOfExecution,
        StyledSpace_ForTestRunSettings_Subtitle,
        BS2,
        BS3,
        BS4,
        FG6,
    }
}
