using System.Collections.Generic;
using System.Runtime.CompilerServices;

using DevExpress.XtraBars;

namespace Quest.Tuning.Common
{
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// The "show caption" switch of tool bars: with it on, every button of a bar manager shows
        /// its caption beside its image; off, buttons that have an image show the image only.
        /// Screens either keep their own check item (SetShowCaptionItemInfo /
        /// DecideShowCaptionCheckState keep the user's choice per item name) or let
        /// AttachShowCaptionMenuItem add a toggle to the manager's tool bar menu.
        /// </summary>
        public static class ToolBar
        {
            public const string C_ShowCaption = "Show Caption";
            public const string C_HideCaption = "Hide Caption";

            private sealed class ToggleState
            {
                public bool IsShow;
            }

            /// <summary>The toggle each manager got, so attaching twice gives the same item.</summary>
            private static readonly ConditionalWeakTable<BarManager, BarButtonItem> FToggles = new ConditionalWeakTable<BarManager, BarButtonItem>();
            private static readonly ConditionalWeakTable<BarItem, ToggleState> FStates = new ConditionalWeakTable<BarItem, ToggleState>();
            /// <summary>The user's last choice, by the name of the show-caption check item.</summary>
            private static readonly Dictionary<string, bool> FPreferences = new Dictionary<string, bool>();
            private static readonly object FLock = new object();

            /// <summary>
            /// Adds (once per manager) a toggle to the context menu of the manager's tool bars and
            /// returns it. A click shows or hides the captions of all the manager's items.
            /// </summary>
            public static BarButtonItem AttachShowCaptionMenuItem(BarManager aManager)
            {
                if (aManager == null)
                    return null;
                BarButtonItem lToggle;
                if (FToggles.TryGetValue(aManager, out lToggle))
                    return lToggle;

                lToggle = new BarButtonItem(aManager, C_ShowCaption);
                lToggle.Name = "btnCommonShowCaption" + aManager.Items.Count;
                FToggles.Add(aManager, lToggle);
                lToggle.ItemClick += delegate { ApplyShowCaption(lToggle, !IsShowCaption(lToggle)); };
                aManager.ShowToolbarsContextMenu += delegate (object sender, ShowToolbarsContextMenuEventArgs e)
                {
                    e.ItemLinks.Add(lToggle, true);
                };
                return lToggle;
            }

            /// <summary>Whether the toggle stands at "captions shown".</summary>
            public static bool IsShowCaption(BarItem aToggle)
            {
                ToggleState lState;
                return aToggle != null && FStates.TryGetValue(aToggle, out lState) && lState.IsShow;
            }

            /// <summary>
            /// Makes the toggle match a layout just loaded: captions count as shown when the sample
            /// link draws its caption with its image.
            /// </summary>
            public static void RefreshShowCaptionState(BarItem aToggle, BarItemLink aSampleLink)
            {
                SetState(aToggle, aSampleLink != null && aSampleLink.UserPaintStyle == BarItemPaintStyle.CaptionGlyph);
            }

            /// <summary>As RefreshShowCaptionState(toggle, link), with the item's first link.</summary>
            public static void RefreshShowCaptionState(BarItem aToggle, BarItem aSampleItem)
            {
                BarItemLink lLink = (aSampleItem != null && aSampleItem.Links.Count > 0) ? aSampleItem.Links[0] : null;
                RefreshShowCaptionState(aToggle, lLink);
            }

            /// <summary>
            /// Shows (or hides) the captions of all the items of the toggle's manager, then sets the
            /// toggle. An item whose Tag is a BeforeChangeShowCaptionEventHandler is asked first.
            /// </summary>
            public static void ApplyShowCaption(BarItem aToggle, bool aShow)
            {
                if (aToggle == null || aToggle.Manager == null)
                    return;
                List<BarItem> lItems = new List<BarItem>(aToggle.Manager.Items);
                foreach (BarItem lItem in lItems)
                {
                    if (lItem == aToggle)
                        continue;
                    BeforeChangeShowCaptionEventHandler lHandler = lItem.Tag as BeforeChangeShowCaptionEventHandler;
                    if (lHandler != null)
                    {
                        BarItemShowCaptionChangedEventArgs lArgs = new BarItemShowCaptionChangedEventArgs(lItem, aShow);
                        lHandler(aToggle, lArgs);
                        if (lArgs.Cancel)
                            continue;
                    }
                    for (int i = 0; i < lItem.Links.Count; i++)
                    {
                        BarItemLink lLink = lItem.Links[i];
                        if (aShow)
                            lLink.UserPaintStyle = BarItemPaintStyle.CaptionGlyph;
                        else if (lLink.ImageIndex >= 0 || lItem.Glyph != null || lItem.Image != null)
                            lLink.UserPaintStyle = BarItemPaintStyle.Standard;
                    }
                }
                SetState(aToggle, aShow);
            }

            /// <summary>Keeps the user's choice of a screen's own show-caption check item.</summary>
            public static void SetShowCaptionItemInfo(BarCheckItem aItem, bool aChecked)
            {
                if (aItem == null)
                    return;
                lock (FLock)
                    FPreferences[PreferenceKey(aItem)] = aChecked;
                SetState(aItem, aChecked);
            }

            /// <summary>
            /// Sets a show-caption check item to the user's kept choice, without running its
            /// CheckedChanged handler (the captions already are as the choice says).
            /// </summary>
            public static void DecideShowCaptionCheckState(BarCheckItem aItem, ItemClickEventHandler aCheckedChangedHandler)
            {
                if (aItem == null)
                    return;
                bool lChecked;
                lock (FLock)
                {
                    if (!FPreferences.TryGetValue(PreferenceKey(aItem), out lChecked))
                        return;
                }
                if (aItem.Checked == lChecked)
                    return;
                if (aCheckedChangedHandler != null)
                    aItem.CheckedChanged -= aCheckedChangedHandler;
                try
                {
                    aItem.Checked = lChecked;
                }
                finally
                {
                    if (aCheckedChangedHandler != null)
                        aItem.CheckedChanged += aCheckedChangedHandler;
                }
                SetState(aItem, lChecked);
            }

            private static string PreferenceKey(BarItem aItem)
            {
                return string.IsNullOrEmpty(aItem.Name) ? aItem.Caption ?? string.Empty : aItem.Name;
            }

            private static void SetState(BarItem aToggle, bool aShow)
            {
                if (aToggle == null)
                    return;
                FStates.GetOrCreateValue(aToggle).IsShow = aShow;
                if (!(aToggle is BarCheckItem))
                    aToggle.Caption = aShow ? C_HideCaption : C_ShowCaption;
            }
        }
    }
}
