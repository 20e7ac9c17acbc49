// Stands in for ActiproSoftware.UIStudio.Dock.DockContainerContainer: a container that splits its
// area between the containers it holds, side by side (Horizontal) or stacked top to bottom
// (Vertical), in proportion to their docked sizes; the user drags the gap between two to move it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class DockContainerContainer : DockContainer
    {
        private const int GapSize = 4;

        private Orientation FOrientation = Orientation.Horizontal;
        private readonly Dictionary<DockContainer, double> FWeights = new Dictionary<DockContainer, double>();
        private bool FLayingOut;
        private int FDragGap = -1;
        private int FDragStart;
        private double FDragWeightBefore;
        private double FDragWeightAfter;
        private int FDragLengthBoth;

        public DockContainerContainer()
        {
        }

        /// <summary>Horizontal puts the containers side by side; Vertical stacks them top to bottom.</summary>
        public Orientation Orientation
        {
            get { return FOrientation; }
            set
            {
                FOrientation = value;
                FWeights.Clear();
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>The tool window selected in the first container that shows one; setting a
        /// window that this container holds selects it in its own container.</summary>
        public ToolWindow SelectedToolWindow
        {
            get
            {
                foreach (DockContainer child in VisibleChildren)
                {
                    ToolWindowContainer twc = child as ToolWindowContainer;
                    if (twc != null && twc.SelectedToolWindow != null)
                    {
                        return twc.SelectedToolWindow;
                    }
                    DockContainerContainer dcc = child as DockContainerContainer;
                    if (dcc != null && dcc.SelectedToolWindow != null)
                    {
                        return dcc.SelectedToolWindow;
                    }
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                ToolWindowContainer twc = value.Parent as ToolWindowContainer;
                if (twc != null && Contains(twc))
                {
                    twc.SelectedToolWindow = value;
                }
            }
        }

        /// <summary>The containers held, in the order they are laid out (first added first).</summary>
        internal List<DockContainer> Children
        {
            get
            {
                List<DockContainer> result = new List<DockContainer>();
                foreach (Control c in Controls)
                {
                    DockContainer child = c as DockContainer;
                    if (child != null)
                    {
                        result.Add(child);
                    }
                }
                return result;
            }
        }

        private List<DockContainer> VisibleChildren
        {
            get
            {
                List<DockContainer> result = new List<DockContainer>();
                foreach (DockContainer child in Children)
                {
                    if (child.HasContent)
                    {
                        result.Add(child);
                    }
                }
                return result;
            }
        }

        internal override Size PreferredDockedSize
        {
            get
            {
                int along = 0;
                int across = 0;
                List<DockContainer> children = VisibleChildren;
                foreach (DockContainer child in children)
                {
                    Size s = child.PreferredDockedSize;
                    if (FOrientation == Orientation.Vertical)
                    {
                        along += s.Height;
                        across = Math.Max(across, s.Width);
                    }
                    else
                    {
                        along += s.Width;
                        across = Math.Max(across, s.Height);
                    }
                }
                along += Math.Max(0, children.Count - 1) * GapSize;
                return FOrientation == Orientation.Vertical ? new Size(across, along) : new Size(along, across);
            }
        }

        internal override bool HasContent
        {
            get { return VisibleChildren.Count > 0; }
        }

        internal override bool CanResizeEdge
        {
            get
            {
                foreach (DockContainer child in VisibleChildren)
                {
                    if (!child.CanResizeEdge)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        private double WeightOf(DockContainer aChild)
        {
            double weight;
            if (!FWeights.TryGetValue(aChild, out weight))
            {
                Size s = aChild.PreferredDockedSize;
                weight = Math.Max(1, FOrientation == Orientation.Vertical ? s.Height : s.Width);
                FWeights[aChild] = weight;
            }
            return weight;
        }

        /// <summary>The share of the length each visible container gets, in proportion to its weight.</summary>
        private List<Rectangle> ChildBounds(List<DockContainer> aChildren)
        {
            List<Rectangle> result = new List<Rectangle>();
            Rectangle r = ContentRectangle;
            int total = (FOrientation == Orientation.Vertical ? r.Height : r.Width) - Math.Max(0, aChildren.Count - 1) * GapSize;
            total = Math.Max(0, total);
            double sum = 0;
            foreach (DockContainer child in aChildren)
            {
                sum += WeightOf(child);
            }
            int pos = FOrientation == Orientation.Vertical ? r.Top : r.Left;
            int used = 0;
            for (int i = 0; i < aChildren.Count; i++)
            {
                int length = i == aChildren.Count - 1
                    ? total - used
                    : (int)Math.Round(total * WeightOf(aChildren[i]) / sum);
                length = Math.Max(0, length);
                result.Add(FOrientation == Orientation.Vertical
                    ? new Rectangle(r.Left, pos, r.Width, length)
                    : new Rectangle(pos, r.Top, length, r.Height));
                pos += length + GapSize;
                used += length;
            }
            return result;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockContainer)
            {
                e.Control.Dock = DockStyle.None;
                PerformLayout();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            DockContainer child = e.Control as DockContainer;
            if (child != null)
            {
                FWeights.Remove(child);
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (FLayingOut)
            {
                return;
            }
            FLayingOut = true;
            try
            {
                List<DockContainer> visible = VisibleChildren;
                List<Rectangle> bounds = ChildBounds(visible);
                foreach (DockContainer child in Children)
                {
                    if (child.Dock != DockStyle.None)
                    {
                        child.Dock = DockStyle.None;
                    }
                    int index = visible.IndexOf(child);
                    if (index >= 0)
                    {
                        child.Bounds = bounds[index];
                        child.Visible = true;
                    }
                    else
                    {
                        child.Visible = false;
                    }
                }
            }
            finally
            {
                FLayingOut = false;
            }
        }

        private int GapAt(Point aPoint, List<Rectangle> aBounds)
        {
            for (int i = 0; i < aBounds.Count - 1; i++)
            {
                Rectangle gap = FOrientation == Orientation.Vertical
                    ? new Rectangle(aBounds[i].Left, aBounds[i].Bottom, aBounds[i].Width, GapSize)
                    : new Rectangle(aBounds[i].Right, aBounds[i].Top, GapSize, aBounds[i].Height);
                if (gap.Contains(aPoint))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            List<DockContainer> visible = VisibleChildren;
            List<Rectangle> bounds = ChildBounds(visible);
            int gap = e.Button == MouseButtons.Left ? GapAt(e.Location, bounds) : -1;
            if (gap >= 0 && visible[gap].CanResizeEdge && visible[gap + 1].CanResizeEdge)
            {
                FDragGap = gap;
                FDragStart = FOrientation == Orientation.Vertical ? e.Y : e.X;
                FDragWeightBefore = WeightOf(visible[gap]);
                FDragWeightAfter = WeightOf(visible[gap + 1]);
                FDragLengthBoth = FOrientation == Orientation.Vertical
                    ? bounds[gap].Height + bounds[gap + 1].Height
                    : bounds[gap].Width + bounds[gap + 1].Width;
                Capture = true;
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            List<DockContainer> visible = VisibleChildren;
            if (FDragGap >= 0 && FDragGap + 1 < visible.Count && FDragLengthBoth > 0)
            {
                int delta = (FOrientation == Orientation.Vertical ? e.Y : e.X) - FDragStart;
                double both = FDragWeightBefore + FDragWeightAfter;
                double startBefore = FDragLengthBoth * FDragWeightBefore / both;
                double before = Math.Min(FDragLengthBoth - TitleBar.Height, Math.Max(TitleBar.Height, startBefore + delta));
                FWeights[visible[FDragGap]] = both * before / FDragLengthBoth;
                FWeights[visible[FDragGap + 1]] = both * (FDragLengthBoth - before) / FDragLengthBoth;
                PerformLayout();
                return;
            }
            base.OnMouseMove(e);
            if (GapAt(e.Location, ChildBounds(visible)) >= 0)
            {
                Cursor = FOrientation == Orientation.Vertical ? Cursors.HSplit : Cursors.VSplit;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (FDragGap >= 0)
            {
                FDragGap = -1;
                Capture = false;
                foreach (DockContainer child in VisibleChildren)
                {
                    ToolWindowContainer twc = child as ToolWindowContainer;
                    if (twc != null)
                    {
                        twc.TakeDockedSize();
                    }
                }
                return;
            }
            base.OnMouseUp(e);
        }

        /// <summary>Forgets the proportions, so that the next layout takes them from the docked sizes again.</summary>
        internal void ResetProportions()
        {
            FWeights.Clear();
            foreach (DockContainer child in Children)
            {
                DockContainerContainer inner = child as DockContainerContainer;
                if (inner != null)
                {
                    inner.ResetProportions();
                }
            }
            PerformLayout();
        }
    }
}
