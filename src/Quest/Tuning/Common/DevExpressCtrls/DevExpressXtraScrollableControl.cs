using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The scrollable panel of the program. With AlwaysScrollActiveControlIntoView off, a child
    /// taking the focus does not make the panel jump to it (the user's scroll position stays).
    /// </summary>
    public partial class DevExpressXtraScrollableControl : XtraScrollableControl
    {
        public DevExpressXtraScrollableControl()
        {
            AlwaysScrollActiveControlIntoView = true;
        }

        [DefaultValue(true)]
        public bool AlwaysScrollActiveControlIntoView { get; set; }

        protected override Point ScrollToControl(Control activeControl)
        {
            if (!AlwaysScrollActiveControlIntoView) return DisplayRectangle.Location;
            return base.ScrollToControl(activeControl);
        }
    }
}
