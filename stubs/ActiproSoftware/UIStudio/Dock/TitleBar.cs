// Part of the stand-in for ActiproSoftware.UIStudio.Dock: paints the title bar and tabs a tool
// window container or an auto-hide container shows for its tool window, and finds what a click hits.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    internal enum TitleBarButton
    {
        None,
        Close,
        AutoHide,
        Options
    }

    internal static class TitleBar
    {
        public const int Height = 20;
        public const int TabStripHeight = 22;
        public const int ButtonSize = 16;

        /// <summary>The buttons a title bar shows for the window, right to left.</summary>
        public static List<TitleBarButton> ButtonsFor(ToolWindow aWindow, bool aInAutoHidePopup)
        {
            List<TitleBarButton> buttons = new List<TitleBarButton>();
            if (aWindow == null)
            {
                return buttons;
            }
            if (aWindow.ResolvedCanClose)
            {
                buttons.Add(TitleBarButton.Close);
            }
            if (aInAutoHidePopup || aWindow.ResolvedCanAutoHide)
            {
                buttons.Add(TitleBarButton.AutoHide);
            }
            if (aWindow.ResolvedHasOptions)
            {
                buttons.Add(TitleBarButton.Options);
            }
            return buttons;
        }

        public static Rectangle ButtonBounds(Rectangle aBar, int aIndexFromRight)
        {
            int x = aBar.Right - (aIndexFromRight + 1) * (ButtonSize + 2) - 2;
            int y = aBar.Top + (aBar.Height - ButtonSize) / 2;
            return new Rectangle(x, y, ButtonSize, ButtonSize);
        }

        public static TitleBarButton HitTest(Rectangle aBar, List<TitleBarButton> aButtons, Point aPoint)
        {
            for (int i = 0; i < aButtons.Count; i++)
            {
                if (ButtonBounds(aBar, i).Contains(aPoint))
                {
                    return aButtons[i];
                }
            }
            return TitleBarButton.None;
        }

        public static void Paint(Graphics g, Rectangle aBar, ToolWindow aWindow, bool aActive,
            List<TitleBarButton> aButtons, bool aInAutoHidePopup)
        {
            Color back = aActive ? SystemColors.ActiveCaption : SystemColors.ControlDark;
            Color fore = aActive ? SystemColors.ActiveCaptionText : SystemColors.ControlLightLight;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, aBar);
            }
            int textLeft = aBar.Left + 4;
            Image image = aWindow.CaptionImage;
            if (image != null)
            {
                g.DrawImage(image, new Rectangle(textLeft, aBar.Top + (aBar.Height - 16) / 2, 16, 16));
                textLeft += 20;
            }
            int textRight = aButtons.Count > 0 ? ButtonBounds(aBar, aButtons.Count - 1).Left - 2 : aBar.Right - 2;
            Rectangle textBounds = new Rectangle(textLeft, aBar.Top, System.Math.Max(0, textRight - textLeft), aBar.Height);
            TextRenderer.DrawText(g, aWindow.Text, SystemFonts.DialogFont, textBounds, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            using (Pen pen = new Pen(fore, 1.5f))
            {
                for (int i = 0; i < aButtons.Count; i++)
                {
                    Rectangle b = ButtonBounds(aBar, i);
                    b.Inflate(-4, -4);
                    switch (aButtons[i])
                    {
                        case TitleBarButton.Close:
                            g.DrawLine(pen, b.Left, b.Top, b.Right, b.Bottom);
                            g.DrawLine(pen, b.Left, b.Bottom, b.Right, b.Top);
                            break;
                        case TitleBarButton.AutoHide:
                            // a pin: upright while docked, lying down while the window is auto-hidden
                            if (aInAutoHidePopup)
                            {
                                g.DrawRectangle(pen, b.Left + 3, b.Top + 2, b.Width - 3, b.Height - 4);
                                g.DrawLine(pen, b.Left, b.Top + b.Height / 2, b.Left + 3, b.Top + b.Height / 2);
                            }
                            else
                            {
                                g.DrawRectangle(pen, b.Left + 2, b.Top, b.Width - 4, b.Height - 3);
                                g.DrawLine(pen, b.Left + b.Width / 2, b.Bottom - 3, b.Left + b.Width / 2, b.Bottom);
                            }
                            break;
                        case TitleBarButton.Options:
                            using (SolidBrush arrow = new SolidBrush(fore))
                            {
                                g.FillPolygon(arrow, new[]
                                {
                                    new Point(b.Left, b.Top + 2),
                                    new Point(b.Right, b.Top + 2),
                                    new Point(b.Left + b.Width / 2, b.Bottom - 1)
                                });
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>Lays out one tab per window along the strip; the width of each fits its caption.</summary>
        public static List<Rectangle> TabBounds(Graphics g, Rectangle aStrip, IList<ToolWindow> aWindows, bool aVertical)
        {
            List<Rectangle> result = new List<Rectangle>();
            int pos = aVertical ? aStrip.Top + 2 : aStrip.Left + 2;
            foreach (ToolWindow window in aWindows)
            {
                int length = TextRenderer.MeasureText(g, window.Text ?? string.Empty, SystemFonts.DialogFont).Width + 12;
                if (window.CaptionImage != null)
                {
                    length += 20;
                }
                length = System.Math.Max(length, 40);
                if (aVertical)
                {
                    result.Add(new Rectangle(aStrip.Left + 1, pos, aStrip.Width - 2, length));
                }
                else
                {
                    result.Add(new Rectangle(pos, aStrip.Top + 1, length, aStrip.Height - 2));
                }
                pos += length + 2;
            }
            return result;
        }

        public static void PaintTab(Graphics g, Rectangle aTab, ToolWindow aWindow, bool aSelected, bool aVertical)
        {
            using (SolidBrush brush = new SolidBrush(aSelected ? SystemColors.Window : SystemColors.Control))
            {
                g.FillRectangle(brush, aTab);
            }
            g.DrawRectangle(SystemPens.ControlDark, aTab);
            Rectangle inner = aTab;
            Image image = aWindow.CaptionImage;
            if (image != null)
            {
                if (aVertical)
                {
                    g.DrawImage(image, new Rectangle(inner.Left + (inner.Width - 16) / 2, inner.Top + 2, 16, 16));
                    inner = new Rectangle(inner.Left, inner.Top + 20, inner.Width, System.Math.Max(0, inner.Height - 20));
                }
                else
                {
                    g.DrawImage(image, new Rectangle(inner.Left + 2, inner.Top + (inner.Height - 16) / 2, 16, 16));
                    inner = new Rectangle(inner.Left + 20, inner.Top, System.Math.Max(0, inner.Width - 20), inner.Height);
                }
            }
            if (aVertical)
            {
                // the caption runs top to bottom: draw it turned a quarter to the right about the tab's centre
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                g.TranslateTransform(inner.Left + inner.Width / 2f, inner.Top + inner.Height / 2f);
                g.RotateTransform(90);
                using (StringFormat format = new StringFormat())
                using (SolidBrush text = new SolidBrush(SystemColors.ControlText))
                {
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    RectangleF turned = new RectangleF(-inner.Height / 2f, -inner.Width / 2f, inner.Height, inner.Width);
                    g.DrawString(aWindow.Text ?? string.Empty, SystemFonts.DialogFont, text, turned, format);
                }
                g.Restore(state);
            }
            else
            {
                TextRenderer.DrawText(g, aWindow.Text, SystemFonts.DialogFont, inner, SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }
    }
}
