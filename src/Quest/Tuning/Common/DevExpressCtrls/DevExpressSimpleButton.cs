/*
 * Keeps buttons that share a group ID at one width. A static map from ID to weak references holds
 * each group without keeping its buttons alive. Joining a group, a text or font change, and handle
 * creation each call FitGroup, which measures every live member and gives all of them the largest
 * need. A button's design width, taken the first time its group is fitted, is the floor for its
 * need. Dispose takes the button out of its group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The button of the program. Buttons given the same AutosizeGroupID (the OK and Cancel of a
    /// dialog) take one width: the widest any of them needs for its text, and never less than the
    /// width each was designed with.
    /// </summary>
    public partial class DevExpressSimpleButton : SimpleButton
    {
        /// <summary>
        /// Shared by all buttons, so every access goes under FLock. Keys are compared ordinally, so
        /// IDs that differ only in case make separate groups.
        /// </summary>
        private static readonly Dictionary<string, List<WeakReference>> FGroups = new Dictionary<string, List<WeakReference>>(StringComparer.Ordinal);
        private static readonly object FLock = new object();

        private string FAutosizeGroupID = string.Empty;
        /// <summary>
        /// A value of -1 means the design width is not taken yet; FitGroup then takes the current
        /// Width.
        /// </summary>
        private int FDesignWidth = -1;
        /// <summary>
        /// Set on a button while FitGroup changes its width, so any FitGroup reached on that button
        /// meanwhile returns at once.
        /// </summary>
        private bool FSizing;

        [DefaultValue("")]
        public string AutosizeGroupID
        {
            get { return FAutosizeGroupID; }
            set
            {
                // Null counts as no group, and setting the same ID again does nothing.
                string id = value ?? string.Empty;
                if (id == FAutosizeGroupID) return;
                lock (FLock)
                {
                    // Leaves the old group before joining the new one, so a button is never in two
                    // lists.
                    Leave(FAutosizeGroupID);
                    FAutosizeGroupID = id;
                    if (id.Length > 0)
                    {
                        List<WeakReference> list;
                        if (!FGroups.TryGetValue(id, out list)) FGroups[id] = list = new List<WeakReference>();
                        list.Add(new WeakReference(this));
                    }
                }
                FitGroup();
            }
        }

        private void Leave(string aID)
        {
            List<WeakReference> list;
            if (aID.Length == 0 || !FGroups.TryGetValue(aID, out list)) return;
            // Also drops references to buttons that have already been collected.
            list.RemoveAll(w => !w.IsAlive || ReferenceEquals(w.Target, this));
            // A group left empty is removed from the map.
            if (list.Count == 0) FGroups.Remove(aID);
        }

        private List<DevExpressSimpleButton> GroupMembers()
        {
            List<DevExpressSimpleButton> result = new List<DevExpressSimpleButton>();
            lock (FLock)
            {
                List<WeakReference> list;
                // Copies the live members out under the lock, so the resizing that follows runs
                // without holding it.
                if (FAutosizeGroupID.Length == 0 || !FGroups.TryGetValue(FAutosizeGroupID, out list)) return result;
                list.RemoveAll(w => !w.IsAlive || ((DevExpressSimpleButton)w.Target).IsDisposed);
                foreach (WeakReference w in list) result.Add((DevExpressSimpleButton)w.Target);
            }
            return result;
        }

        private int NeededWidth()
        {
            Size text = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            // Text width plus horizontal padding plus 16, plus the image width and 4 when there is
            // an image. For example, text of 50 and padding of 10 give 76; with a design width of
            // 80 the need is 80.
            int w = text.Width + Padding.Horizontal + 16;
            if (Image != null) w += Image.Width + 4;
            return Math.Max(w, FDesignWidth < 0 ? Width : FDesignWidth);
        }

        /// <summary>Gives every button of the group the width the widest needs.</summary>
        private void FitGroup()
        {
            if (FSizing || FAutosizeGroupID.Length == 0) return;
            List<DevExpressSimpleButton> members = GroupMembers();
            int width = 0;
            foreach (DevExpressSimpleButton b in members)
            {
                // Records each member's design width before any member is resized.
                if (b.FDesignWidth < 0) b.FDesignWidth = b.Width;
                width = Math.Max(width, b.NeededWidth());
            }
            foreach (DevExpressSimpleButton b in members)
            {
                // Buttons already at the width are left as they are.
                if (b.Width == width) continue;
                b.FSizing = true;
                try { b.Width = width; }
                finally { b.FSizing = false; }
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitGroup(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitGroup(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Clearing the design width makes FitGroup take the width the button has at handle
            // creation as its new floor.
            FDesignWidth = -1;
            FitGroup();
        }

        protected override void Dispose(bool disposing)
        {
            // Leave runs under FLock, as every other change to the map does.
            if (disposing) lock (FLock) Leave(FAutosizeGroupID);
            base.Dispose(disposing);
        }
    }
}
