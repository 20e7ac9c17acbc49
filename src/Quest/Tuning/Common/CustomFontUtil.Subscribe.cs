using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    public static partial class CustomFontUtil
    {
        private class TSubscriber
        {
            public CustomFontUserType Type;
            public WeakReference Target;
        }

        private static readonly List<TSubscriber> FSubscribers = new List<TSubscriber>();

        /// <summary>
        /// Makes aTarget (an IUseCustomFont, a grid view or a plain control) take the font the user
        /// chose for the place aType: at once when a font is chosen already. A target is
        /// registered once per place.
        /// </summary>
        public static void Subscribe(CustomFontUserType aType, object aTarget)
        {
            if (aTarget == null) return;
            lock (FLock)
            {
                FSubscribers.RemoveAll(s => !s.Target.IsAlive);
                if (!FSubscribers.Exists(s => s.Type == aType && ReferenceEquals(s.Target.Target, aTarget)))
                    FSubscribers.Add(new TSubscriber { Type = aType, Target = new WeakReference(aTarget) });
            }
            Font font = GetFont(aType);
            if (font != null) UseFont(aType, aTarget, font);
        }

        /// <summary>Ends every subscription of aTarget (a disposed control takes no fonts any more).</summary>
        public static void Unsubscribe(object aTarget)
        {
            if (aTarget == null) return;
            lock (FLock)
            {
                FSubscribers.RemoveAll(s => !s.Target.IsAlive || ReferenceEquals(s.Target.Target, aTarget));
            }
        }

        private static void UseFont(CustomFontUserType aType, object aTarget, Font aFont)
        {
            Control control = aTarget as Control;
            if (control != null && control.IsDisposed) return;
            IUseCustomFont user = aTarget as IUseCustomFont;
            if (user != null)
            {
                user.UseCustomFont(aType, aFont);
                return;
            }
            DevExpress.XtraGrid.Views.Grid.GridView view = aTarget as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null)
            {
                if (view.GridControl != null && aFont != null) view.GridControl.Font = aFont;
                return;
            }
            if (control != null && aFont != null) control.Font = aFont;
        }
    }
}
