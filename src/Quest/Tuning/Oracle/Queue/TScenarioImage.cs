namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The icons of a scenario in the SQL navigator of the lab's SQL editor: each value is the
    /// image's index in the editor's scenario image list (0 to 3 are the navigation arrows).
    /// NotBestImageIndex (-1) is no icon.
    /// </summary>
    public enum TScenarioImage
    {
        NotBestImageIndex = -1,
        OrgImageIndex = 4,
        BestImageIndex = 5,
        AltImageIndex = 6,
        UsrImageIndex = 7,
        IdxImageIndex = 8,
        SimpleIndex = 9,
        ComplexIndex = 10,
        InvalidIndex = 11,
        ProblermIndex = 12,
    }
}
