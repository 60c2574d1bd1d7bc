// Stand-in for the maker's docking area (CommonCustomControlLib): each viewer the host opens is a
// tab page of fixed width, and every change in the number of tabs is reported. The skin classes
// only hold what the designer sets on them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonCustomControlLib
{
    public class TabCountChangedEventArgs : EventArgs
    {
        public TabCountChangedEventArgs(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }

    public enum DocumentStyle { DockingWindow }

    public class DockPanel : TabControl
    {
        public event EventHandler<TabCountChangedEventArgs> TabCountChanged;

        public DockPanel()
        {
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(100, 20);
        }

        public object ActiveAutoHideContent { get; set; }
        public Size DefaultFloatWindowSize { get; set; }
        public Color DockBackColor { get; set; }
        public DocumentStyle DocumentStyle { get; set; }
        public DockPanelSkin Skin { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RaiseTabCountChanged();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            RaiseTabCountChanged();
        }

        private void RaiseTabCountChanged()
        {
            EventHandler<TabCountChangedEventArgs> handler = TabCountChanged;
            if (handler != null)
                handler(this, new TabCountChangedEventArgs(TabPages.Count));
        }
    }

    public class DockPanelSkin
    {
        public AutoHideStripSkin AutoHideStripSkin { get; set; }
        public DockPaneStripSkin DockPaneStripSkin { get; set; }
    }

    public class AutoHideStripSkin
    {
        public DockPanelGradient DockStripGradient { get; set; }
        public TabGradient TabGradient { get; set; }
    }

    public class DockPaneStripSkin
    {
        public DockPaneStripGradient DocumentGradient { get; set; }
        public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; }
    }

    public class DockPaneStripGradient
    {
        public TabGradient ActiveTabGradient { get; set; }
        public DockPanelGradient DockStripGradient { get; set; }
        public TabGradient InactiveTabGradient { get; set; }
    }

    public class DockPaneStripToolWindowGradient : DockPaneStripGradient
    {
        public TabGradient ActiveCaptionGradient { get; set; }
        public TabGradient InactiveCaptionGradient { get; set; }
    }

    public class DockPanelGradient
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }

    public class TabGradient : DockPanelGradient
    {
        public Color TextColor { get; set; }
        public LinearGradientMode LinearGradientMode { get; set; }
    }
}
