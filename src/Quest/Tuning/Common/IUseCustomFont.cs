using System.Drawing;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A control that takes the font the user chose for a place of the program (CustomFontUtil
    /// hands it on when the choice changes).
    /// </summary>
    public interface IUseCustomFont
    {
        void UseCustomFont(CustomFontUserType type, Font font);
    }
}
