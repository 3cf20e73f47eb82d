// Stand-in for a DockPanelSuite theme (none is served with DockPanelSuite 3.1.1, and a DockPanel
// shows no content without one): plain tabs for documents, captions and auto-hide strips that only
// measure, and no drag indicators.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Core.Windows
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneStripFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
        }

        private class Factory : DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new Window(dockPanel, dockState); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
            public DockOutlineBase CreateDockOutline() { return new Outline(); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return null; }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return null; }
        }

        private class Window : DockWindow
        {
            public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }
            protected override int MeasureHeight() { return Font.Height + 6; }
        }

        private class AutoHideStrip : AutoHideStripBase
        {
            public AutoHideStrip(DockPanel panel) : base(panel) { }
            protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
            protected override IDockContent HitTest(Point point) { return null; }
            protected override int MeasureHeight() { return Font.Height + 6; }
        }

        private class Outline : DockOutlineBase
        {
            protected override void OnShow() { }
            protected override void OnClose() { }
        }

        /// <summary>
        /// One plain tab per content, left to right; clicking a tab activates its content.
        /// </summary>
        private class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            }

            protected override int MeasureHeight() { return Font.Height + 8; }

            protected override void EnsureTabVisible(IDockContent content) { }

            protected override void OnRefreshChanges() { Invalidate(); }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                var x = 0;
                foreach (var t in Tabs)
                {
                    var width = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 16;
                    if (t == tab) return new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override int HitTest(Point point)
            {
                for (var i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point)) return i;
                }
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                var index = HitTest(e.Location);
                if (index >= 0) DockPane.ActiveContent = Tabs[index].Content;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (var tab in Tabs)
                {
                    var bounds = GetTabBounds(tab);
                    if (tab.Content == DockPane.ActiveContent) e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText);
                }
            }
        }
    }
}
