namespace Quest.Tuning.Common
{
    /// <summary>
    /// How the deploy page marks a plan baseline it deploys, unless the user changes it for one
    /// deployment: enabled, fixed, auto-purged. The database's own defaults: enabled, not fixed,
    /// auto-purged.
    /// </summary>
    public partial class TDeployBaselineMarkAs
    {
        public TDeployBaselineMarkAs()
        {
            DefaultEnable = true;
            DefaultFixed = false;
            DefaultAutoPurge = true;
        }

        public bool DefaultEnable { get; set; }
        public bool DefaultFixed { get; set; }
        public bool DefaultAutoPurge { get; set; }

        public TDeployBaselineMarkAs Clone()
        {
            return (TDeployBaselineMarkAs)MemberwiseClone();
        }
    }
}
