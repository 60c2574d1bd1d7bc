/*
 * Checks the viewer drop-down: LIVE, EVENT, SEARCH and PLUG-IN, then the file's shortcuts in file
 * order, then a closing Shortcut entry. Choosing a viewer sends SHOWVIEWER with its MAN_TYPE,
 * while choosing a shortcut starts its path and sends nothing. Shortcut programs are sh scripts
 * made executable with chmod, so these tests need a Unix-like system.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CommonLib;
using CommonLib.Channels;
using Xunit;

namespace DllDockingMan.Tests
{
    public class ViewerListTests
    {
        /// <summary>Writes an executable script beside the tests that leaves a mark when it runs; returns the mark's path.</summary>
        private static string Script(string name)
        {
            // The script touches "$0.ran", the name it was started by plus .ran; an old mark is
            // deleted first so it cannot pass a test. Started by a bare name such as LIVE, the
            // mark lands in its working directory.
            string path = Path.Combine(Environment.CurrentDirectory, name);
            File.Delete(path + ".ran");
            File.WriteAllText(path, "#!/bin/sh\ntouch \"$0.ran\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path + ".ran";
        }

        private static bool Ran(string mark)
        {
            // Programs start asynchronously, so the mark is polled 30 times at 100 ms, about three
            // seconds.
            for (int i = 0; i < 30 && !File.Exists(mark); i++)
                Thread.Sleep(100);
            return File.Exists(mark);
        }

        [Fact]
        public void ClickListsViewersThenShortcutsInFileOrderWithDeniedViewersGreyed()
        {
            // Emptied before the host is built and filled after, so the shortcuts below can only
            // come from a read at the click.
            Host.WriteShortcuts();
            using (Host host = new Host(USER_CAP.TITLEBAR_SHOW_LIVE | USER_CAP.TITLEBAR_SHOW_EVENT))
            {
                Host.WriteShortcuts("B", "/b", "A", "/a");
                ToolStripMenuItem[] entries = host.DropDown();

                // B before A follows the file, not the alphabet.
                Assert.Equal(new[] { "LIVE", "EVENT", "SEARCH", "PLUG-IN", "B", "A", "Shortcut" }, entries.Select(e => e.Text).ToArray());
                // With LIVE and EVENT granted only SEARCH is greyed; PLUG-IN has no USER_CAP flag
                // and stays enabled.
                Assert.Equal(new[] { true, true, false, true, true, true, true }, entries.Select(e => e.Enabled).ToArray());
            }
        }

        [Fact]
        public void ChoosingAViewerAsksTheHostForIt()
        {
            Host.WriteShortcuts();
            using (Host host = new Host())
            {
                foreach (ToolStripMenuItem entry in host.DropDown().Take(4))
                    entry.PerformClick();

                Assert.All(host.Requests, r => Assert.Equal(REQ_TYPE.SHOWVIEWER, r.m_nCommand));
                // LIVE maps to MAN_TYPE.VIEWER; only the first data item is compared.
                Assert.Equal(new object[] { MAN_TYPE.VIEWER, MAN_TYPE.EVENT, MAN_TYPE.SEARCH, MAN_TYPE.PLUG_IN }, host.Requests.Select(r => r.m_lstData[0]).ToArray());
            }
        }

        [Fact]
        public void ChoosingAShortcutStartsItsProgramAndOneThatCannotStartIsHarmless()
        {
            string mark = Script("shortcut.sh");
            // Entries 4 and 5 are the shortcuts; the first path does not exist, and choosing it
            // must neither throw nor stop the second.
            Host.WriteShortcuts("Missing", "/nonexistent/program", "Script", Path.Combine(Environment.CurrentDirectory, "shortcut.sh"));
            using (Host host = new Host())
            {
                ToolStripMenuItem[] entries = host.DropDown();
                entries[4].PerformClick();
                entries[5].PerformClick();

                Assert.True(Ran(mark));
                Assert.Empty(host.Requests);
            }
        }

        [Fact]
        public void ShortcutWhosePathIsAViewerTypeIsStartedNotOpened()
        {
            // Paths equal to viewer texts must still be started as programs, with no SHOWVIEWER
            // sent.
            string[] marks = { Script("LIVE"), Script("PLUG-IN") };
            Host.WriteShortcuts("Plug-in script", "PLUG-IN", "Live script", "LIVE");
            using (Host host = new Host())
            {
                ToolStripMenuItem[] entries = host.DropDown();
                entries[4].PerformClick();
                entries[5].PerformClick();

                Assert.All(marks, mark => Assert.True(Ran(mark)));
                Assert.Empty(host.Requests);
            }
        }

        [Fact]
        public void DeniedViewerAndShortcutHeaderAskForNothing()
        {
            string mark = Script("바로가기");
            Host.WriteShortcuts();
            using (Host host = new Host(USER_CAP.TITLEBAR_SHOW_LIVE))
            {
                ToolStripMenuItem[] entries = host.DropDown();
                // With only LIVE granted, entry 2 is the greyed SEARCH.
                entries[2].PerformClick();
                entries.Last().PerformClick();

                Thread.Sleep(1000);
                Assert.False(File.Exists(mark));
                Assert.Empty(host.Requests);
            }
        }

        [Fact]
        public void UnreadableFileIsReplacedByAnEmptyOne()
        {
            File.WriteAllText(Host.ShortcutFile, "not xml");
            using (Host host = new Host())
            {
                // Four viewers plus the closing entry make five, and the file must be rewritten as
                // an empty root.
                Assert.Equal(5, host.DropDown().Length);
                XmlDocument file = new XmlDocument();
                file.Load(Host.ShortcutFile);
                Assert.Equal("CustomProgramData", file.DocumentElement.Name);
                Assert.False(file.DocumentElement.HasChildNodes);
            }
        }

        [Fact]
        public void DeletingTheFirstOfTwoShortcutsLeavesTheSecondInTheFile()
        {
            Host.WriteShortcuts("A", "/a", "B", "/b");
            using (Host host = new Host())
            {
                // Entry 4 is shortcut A and its one sub-entry is Delete; the file must then hold
                // exactly B's element.
                host.DropDown()[4].DropDownItems[0].PerformClick();

                XmlDocument file = new XmlDocument();
                file.Load(Host.ShortcutFile);
                Assert.Equal("<CustomProgram><Name>B</Name><Path>/b</Path></CustomProgram>", file.DocumentElement.InnerXml);
            }
        }
    }
}
