// Stand-in for a DockPanelSuite theme package (ThemeVS2005 ... ThemeVS2015), none of which is served
// for DockPanelSuite 3.1.1: sets every factory of the Extender and draws tabs, captions and dock
// indicators plainly (the content's text and a border).
namespace DockSample
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public class DockTheme : ThemeBase
    {
        public DockTheme()
        {
            Skin = new DockPanelSkin();
            Factory factory = new Factory();
            Extender.DockPaneStripFactory = factory;
            Extender.DockPaneCaptionFactory = factory;
            Extender.AutoHideStripFactory = factory;
            Extender.AutoHideWindowFactory = factory;
            Extender.DockWindowFactory = factory;
            Extender.DockPaneSplitterControlFactory = factory;
            Extender.WindowSplitterControlFactory = factory;
            Extender.PaneIndicatorFactory = factory;
            Extender.PanelIndicatorFactory = factory;
            Extender.DockOutlineFactory = factory;
            Extender.DockIndicatorFactory = factory;
        }

        /// <summary>
        /// Width of a tab: its text and a margin.
        /// </summary>
        private static int TabWidth(IDockContent content, Font font)
        {
            return TextRenderer.MeasureText(content.DockHandler.TabText ?? "", font).Width + 12;
        }

        private static void DrawTab(Graphics g, Rectangle rect, string text, Font font, bool active, TextFormatFlags flags)
        {
            g.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, rect);
            g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            TextRenderer.DrawText(g, text, font, rect, SystemColors.ControlText, flags | TextFormatFlags.EndEllipsis);
        }

        private class Factory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory, DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IDockIndicatorFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PaneStrip(pane); }
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PaneCaption(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new PlainDockWindow(dockPanel, dockState); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PaneIndicator(); }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PanelIndicator(style); }
            public DockOutlineBase CreateDockOutline() { return new DockOutline(); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler); }
        }

        private class PlainDockWindow : DockWindow
        {
            public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState)
            {
            }
        }

        /// <summary>
        /// Tabs of a pane: along the top for documents, along the bottom for tool windows.
        /// </summary>
        private class PaneStrip : DockPaneStripBase
        {
            public PaneStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            /// <summary>
            /// This stub does nothing here, so a tab past the strip's right edge stays out of
            /// sight. DockPanelSuite's VS2005 theme strip scrolls the document tabs to bring the
            /// given tab into view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            /// <summary>
            /// Tabs sit one after another from x = 2 at their text width and are never shrunk or
            /// scrolled to fit the strip. DockPanelSuite's VS2005 theme shrinks tool window tabs to
            /// share the strip's width.
            /// </summary>
            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 2;
                foreach (Tab t in Tabs)
                {
                    int width = TabWidth(t.Content, Font);
                    if (t == tab)
                        return new Rectangle(x, 2, width, Height - 4);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            /// <summary>
            /// Only the tabs are drawn: there is no close button and no window list button, both of
            /// which DockPanelSuite's VS2005 theme strip shows. So a document cannot be closed or
            /// picked from a list here.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                    DrawTab(e.Graphics, GetTabBounds(tab), tab.Content.DockHandler.TabText, Font, DockPane.ActiveContent == tab.Content, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Title bar of a tool window pane: the caption text, highlighted while the pane is active.
        /// </summary>
        private class PaneCaption : DockPaneCaptionBase
        {
            public PaneCaption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 6;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            /// <summary>
            /// Only the caption text is drawn, with no close, auto-hide or options buttons, unlike
            /// DockPanelSuite's VS2005 theme caption. So a tool window cannot be closed or
            /// auto-hidden from its title bar here.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Rectangle rect = ClientRectangle;
                e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ActiveCaption : SystemBrushes.Control, rect);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, new Rectangle(rect.X + 4, rect.Y, rect.Width - 8, rect.Height),
                    DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>
        /// Tabs of auto-hidden windows along the edges of the dock panel.
        /// </summary>
        private class AutoHideStrip : AutoHideStripBase
        {
            public AutoHideStrip(DockPanel panel) : base(panel)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                // The strip covers the whole panel and relies on its Region to show only the edges,
                // which Mono does not cut out: keep it behind the dock windows, which leave the edges free.
                panel.Layout += delegate
                {
                    if (Parent != null && Parent.Controls.GetChildIndex(this) < Parent.Controls.Count - 1)
                        SendToBack();
                };
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            private IEnumerable<KeyValuePair<Tab, Rectangle>> TabRectangles()
            {
                foreach (DockState state in new DockState[] { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide })
                {
                    Rectangle strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int offset = 0;
                    foreach (Pane pane in GetPanes(state))
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            int width = TabWidth(tab.Content, Font);
                            yield return new KeyValuePair<Tab, Rectangle>(tab, vertical
                                ? new Rectangle(strip.X, strip.Y + offset, strip.Width, width)
                                : new Rectangle(strip.X + offset, strip.Y, width, strip.Height));
                            offset += width;
                        }
                }
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (KeyValuePair<Tab, Rectangle> t in TabRectangles())
                    if (t.Key == tab)
                        return t.Value;
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                foreach (KeyValuePair<Tab, Rectangle> t in TabRectangles())
                    if (t.Value.Contains(point))
                        return t.Key.Content;
                return null;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (KeyValuePair<Tab, Rectangle> t in TabRectangles())
                {
                    Rectangle rect = t.Value;
                    string text = t.Key.Content.DockHandler.TabText;
                    if (rect.Height > rect.Width)
                    {
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                        using (StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical))
                            e.Graphics.DrawString(text, Font, SystemBrushes.ControlText, rect, format);
                    }
                    else
                        DrawTab(e.Graphics, rect, text, Font, false, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        /// <summary>
        /// The five squares shown over a pane while dragging: top, left, fill, right, bottom.
        /// </summary>
        private class PaneIndicator : Control, DockPanel.IPaneIndicator
        {
            private const int Cell = 24;
            private static readonly DockStyle[] Styles = { DockStyle.Top, DockStyle.Left, DockStyle.Fill, DockStyle.Right, DockStyle.Bottom };
            private DockStyle status = DockStyle.None;
            private GraphicsPath path = new GraphicsPath();

            public PaneIndicator()
            {
                Size = new Size(Cell * 3, Cell * 3);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                foreach (DockStyle style in Styles)
                    path.AddRectangle(CellOf(style));
            }

            private static Rectangle CellOf(DockStyle style)
            {
                switch (style)
                {
                    case DockStyle.Top: return new Rectangle(Cell, 0, Cell, Cell);
                    case DockStyle.Left: return new Rectangle(0, Cell, Cell, Cell);
                    case DockStyle.Right: return new Rectangle(Cell * 2, Cell, Cell, Cell);
                    case DockStyle.Bottom: return new Rectangle(Cell, Cell * 2, Cell, Cell);
                    default: return new Rectangle(Cell, Cell, Cell, Cell);
                }
            }

            public GraphicsPath DisplayingGraphicsPath
            {
                get { return path; }
            }

            public DockStyle Status
            {
                get { return status; }
                set { status = value; Invalidate(); }
            }

            public DockStyle HitTest(Point pt)
            {
                if (!Visible)
                    return DockStyle.None;
                pt = PointToClient(pt);
                foreach (DockStyle style in Styles)
                    if (CellOf(style).Contains(pt))
                        return style;
                return DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (DockStyle style in Styles)
                    PanelIndicator.DrawCell(e.Graphics, CellOf(style), style, style == status);
            }
        }

        /// <summary>
        /// One square at an edge of the dock panel while dragging.
        /// </summary>
        private class PanelIndicator : Control, DockPanel.IPanelIndicator
        {
            private DockStyle style;
            private DockStyle status = DockStyle.None;

            public PanelIndicator(DockStyle style)
            {
                this.style = style;
                Size = new Size(24, 24);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            public DockStyle Status
            {
                get { return status; }
                set { status = value; Invalidate(); }
            }

            public DockStyle HitTest(Point pt)
            {
                return Visible && ClientRectangle.Contains(PointToClient(pt)) ? style : DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                DrawCell(e.Graphics, ClientRectangle, style, status == style);
            }

            /// <summary>
            /// A bordered square with a bar on the side it docks to (filled for Fill).
            /// </summary>
            internal static void DrawCell(Graphics g, Rectangle rect, DockStyle style, bool hot)
            {
                g.FillRectangle(hot ? SystemBrushes.Highlight : SystemBrushes.Window, rect);
                g.DrawRectangle(SystemPens.ControlDarkDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                Rectangle bar = Rectangle.Inflate(rect, -5, -5);
                if (style == DockStyle.Top) bar.Height = 5;
                if (style == DockStyle.Bottom) { bar.Y = bar.Bottom - 5; bar.Height = 5; }
                if (style == DockStyle.Left) bar.Width = 5;
                if (style == DockStyle.Right) { bar.X = bar.Right - 5; bar.Width = 5; }
                g.FillRectangle(SystemBrushes.ControlDarkDark, bar);
            }
        }

        /// <summary>
        /// Shows where a dragged window will go: a half transparent window over that area.
        /// </summary>
        private class DockOutline : DockOutlineBase
        {
            private Form form;

            protected override void OnShow()
            {
                Rectangle rect = Rectangle.Empty;
                if (!FloatWindowBounds.IsEmpty)
                    rect = FloatWindowBounds;
                else if (DockTo is DockPanel)
                {
                    DockPanel panel = (DockPanel)DockTo;
                    rect = Dock == DockStyle.Fill || !FlagFullEdge ? panel.DocumentWindowBounds : panel.DockArea;
                    if (Dock == DockStyle.Top)
                        rect.Height = panel.GetDockWindowSize(DockState.DockTop);
                    else if (Dock == DockStyle.Bottom)
                    {
                        rect.Y = rect.Bottom - panel.GetDockWindowSize(DockState.DockBottom);
                        rect.Height = panel.GetDockWindowSize(DockState.DockBottom);
                    }
                    else if (Dock == DockStyle.Left)
                        rect.Width = panel.GetDockWindowSize(DockState.DockLeft);
                    else if (Dock == DockStyle.Right)
                    {
                        rect.X = rect.Right - panel.GetDockWindowSize(DockState.DockRight);
                        rect.Width = panel.GetDockWindowSize(DockState.DockRight);
                    }
                    rect = panel.RectangleToScreen(rect);
                }
                else if (DockTo is DockPane)
                {
                    DockPane pane = (DockPane)DockTo;
                    rect = pane.DisplayingRectangle;
                    if (Dock == DockStyle.Right)
                        rect.X += rect.Width / 2;
                    if (Dock == DockStyle.Bottom)
                        rect.Y += rect.Height / 2;
                    if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                        rect.Width -= rect.Width / 2;
                    if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                        rect.Height -= rect.Height / 2;
                    rect = pane.RectangleToScreen(rect);
                }

                if (form == null)
                {
                    form = new OutlineForm();
                }
                form.Bounds = rect;
                form.Visible = !rect.IsEmpty;
            }

            protected override void OnClose()
            {
                if (form != null)
                    form.Close();
                form = null;
            }
        }

        private class OutlineForm : Form
        {
            public OutlineForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                Opacity = 0.5;
                BackColor = SystemColors.ActiveCaption;
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }
    }
}
