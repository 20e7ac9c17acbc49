// Stands in for ActiproSoftware.ComponentModel.DefaultableBoolean: a yes/no setting that may also
// leave the choice to its owner's default (for a tool window, its dock manager's setting).
namespace ActiproSoftware.ComponentModel
{
    public enum DefaultableBoolean
    {
        Default = 0,
        True = 1,
        False = 2
    }

    /// <summary>Resolves a <see cref="DefaultableBoolean"/> against the owner's default.</summary>
    internal static class DefaultableBooleanExtensions
    {
        public static bool Resolve(this DefaultableBoolean aValue, bool aDefault)
        {
            switch (aValue)
            {
                case DefaultableBoolean.True:
                    return true;
                case DefaultableBoolean.False:
                    return false;
                default:
                    return aDefault;
            }
        }
    }
}
