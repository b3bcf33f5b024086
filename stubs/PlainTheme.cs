// Stand-in for DockPanelSuite's theme packages, which are not served here: DockPanel.Theme must be
// set, and the library holds no public theme. This one takes the library's own default factories
// and adds a plain document tab strip: each tab's text, the active tab marked, a click activating
// a tab (DockPaneStripBase.OnMouseDown does that through HitTest).
namespace RenmeVel.Terminal3
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Type defaultTheme = typeof(ThemeBase).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme");
            ThemeBase defaults = (ThemeBase)Activator.CreateInstance(defaultTheme, true);
            foreach (PropertyInfo property in typeof(DockPanelExtender).GetProperties())
            {
                if (property.CanWrite)
                    property.SetValue(Extender, property.GetValue(defaults.Extender, null), null);
            }
            Extender.DockPaneStripFactory = new PlainDockPaneStripFactory();
        }

        private class PlainDockPaneStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainDockPaneStrip(pane);
            }
        }

        private class PlainDockPaneStrip : DockPaneStripBase
        {
            public PlainDockPaneStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }
            /// <summary>
            /// Empty here, so a tab past the strip's right edge is never scrolled into view; the
            /// library's own theme strips do scroll it into view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
            }
            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                }
                return -1;
            }
            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }
            /// <summary>
            /// Tabs stand left to right, each as wide as its text.
            /// </summary>
            protected override Rectangle GetTabBounds(Tab tab)
            {
                int left = 0;
                foreach (Tab each in Tabs)
                {
                    int width = TextRenderer.MeasureText(each.Content.DockHandler.TabText, Font).Width + 16;
                    if (each == tab)
                        return new Rectangle(left, 0, width, Height);
                    left += width;
                }
                return Rectangle.Empty;
            }
            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
            /// <summary>
            /// Draws only tab boxes and their text; the theme packages' strips also draw close and
            /// window-list buttons.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                using (Font bold = new Font(Font, FontStyle.Bold))
                {
                    foreach (Tab tab in Tabs)
                    {
                        Rectangle bounds = GetTabBounds(tab);
                        bool active = tab.Content == DockPane.ActiveContent;
                        e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, bounds);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                        TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, active ? bold : Font, bounds, SystemColors.ControlText);
                    }
                }
            }
        }
    }
}
