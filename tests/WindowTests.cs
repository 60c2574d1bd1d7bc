/*
 * Xunit tests that each build a disposable Host around the window, then drive header buttons, the
 * dock panel's tabs and the sequence-play button by name. They check what the window shows, which
 * requests it records on the host, and which events it raises. Nothing is shared between tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonCustomControlLib;
using CommonLib;
using CommonLib.Channels;
using Xunit;

namespace DllDockingMan.Tests
{
    public class WindowTests
    {
        [Fact]
        public void WindowOpensWithHeaderButtonsAndDropDown()
        {
            using (Host host = new Host())
            {
                Assert.True(host.Window.Visible);
                Assert.NotNull(host.Window.Icon);
                // Each header button must end up with a non-null last entry in its background
                // image set.
                foreach (string name in new[] { "UiLockBtn", "LogOut", "ReferenceBt", "SettingBt", "m_btnHealthCheck", "NoticeBtn" })
                    Assert.NotNull(host.Find<CustomButtonEx>(name).BackgroundImageSet.Last());
                Assert.True(host.Find<CustomButtonEx>("m_btnSeqPlayPopup").Visible);
                Assert.True(host.Window.m_cbSelectViewer.Visible);
            }
        }

        [Fact]
        public void HeaderButtonsAskTheHost()
        {
            using (Host host = new Host())
            {
                foreach (string name in new[] { "SettingBt", "NoticeBtn", "m_btnHealthCheck", "UiLockBtn" })
                    host.Find<CustomButtonEx>(name).PerformClick();

                // Requests are compared in click order, so reordering the clicks above changes the
                // expected sequence.
                Assert.Equal(new[] { REQ_TYPE.SHOWVIEWER, REQ_TYPE.SHOWVIEWER, REQ_TYPE.SHOWVIEWER, REQ_TYPE.UILOCK }, host.Requests.Select(r => r.m_nCommand).ToArray());
                // The expected values are boxed as objects so each one matches the untyped first
                // data item of a request.
                Assert.Equal(new object[] { MAN_TYPE.SETUP, MAN_TYPE.NOTICE, MAN_TYPE.HEALTHCHECK }, host.Requests.Take(3).Select(r => r.m_lstData[0]).ToArray());
            }
        }

        [Fact]
        public void EachViewerTabMovesTheDropDown()
        {
            using (Host host = new Host())
            {
                host.Window.GetDockPanel().TabPages.Add("SETUP", "SETUP");
                Assert.Equal(120, host.Window.m_cbSelectViewer.Location.X);
                host.Window.GetDockPanel().TabPages.Add("VIEWER", "VIEWER");
                // The two positions differ by 100, so each added tab moves the drop-down 100 to
                // the right.
                Assert.Equal(220, host.Window.m_cbSelectViewer.Location.X);
            }
        }

        [Fact]
        public void SeqPlayButtonRaisesItsEvent()
        {
            using (Host host = new Host())
            {
                int raised = 0;
                host.Window.SeqPlayPopupEvent += delegate { raised++; };
                host.Find<CustomButtonEx>("m_btnSeqPlayPopup").PerformClick();
                // One click must raise the event exactly once.
                Assert.Equal(1, raised);
            }
        }
    }
}
