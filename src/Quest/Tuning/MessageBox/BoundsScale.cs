namespace Quest.Tuning.MessageBox
{
    /// <summary>Which side of a bound DPI.Scale scales: a width by the horizontal factor, a height by the vertical one.</summary>
    public enum BoundsScale
    {
        Height = 0,
        HeightScale = Height,
        Width = 1,
        WidthScale = Width,
    }
}
