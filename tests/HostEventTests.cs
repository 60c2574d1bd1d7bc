/*
 * Checks DockingMan's header buttons and its handling of host events. Logout asks first and
 * requests LOGOUT only on OK, help opens in the latest reported language, and tooltips come from
 * the Language table. STATUS_CHANGED and INFORM_USERGROUP_CHANGED differ in when the viewer list
 * is rebuilt. Dialogs are answered through Host.Answer, armed before the click that shows them.
 */
using System.Linq;
using System.Windows.Forms;
using CommonCustomControlLib;
using CommonLib;
using CommonLib.Channels;
using CommonMessageForms;
using Xunit;

namespace DllDockingMan.Tests
{
    public class HostEventTests
    {
        /// <summary>
        /// Returns the caption of the HelpForm the help button shows, then closes it; if none
        /// appears, the click returns at once and the result is null.
        /// </summary>
        private static string HelpCaption(Host host)
        {
            string caption = null;
            Host.Answer<HelpForm>(form => { caption = form.Text; form.Close(); });
            host.Window.ReferenceBt.PerformClick();
            return caption;
        }

        [Fact]
        public void LogoutAsksFirstAndOnlyOkSendsLogout()
        {
            using (Host host = new Host())
            {
                string question = null;
                // On Cancel the test expects the English IDS_CMS_CHECK_LOGOUT text as the question
                // and no request at all.
                Host.Answer<TwoBtnForm>(form => { question = form.MessageText; ((Button)form.CancelButton).PerformClick(); });
                host.Window.LogOut.PerformClick();
                Assert.Equal("Do you want to log out?", question);
                Assert.Empty(host.Requests);

                // On OK, Single requires exactly one recorded request, and it must be LOGOUT.
                Host.Answer<TwoBtnForm>(form => ((Button)form.AcceptButton).PerformClick());
                host.Window.LogOut.PerformClick();
                Assert.Equal(REQ_TYPE.LOGOUT, host.Requests.Single().m_nCommand);
            }
        }

        [Fact]
        public void HelpOpensInTheLanguageLastReported()
        {
            // Built in Korean, a STATUS_CHANGED with only a SystemInfo switches help to English
            // and an INFORM_SYSTEMINFO_AGENT switches it back; captions come from HelpForm's
            // table, index 0 Korean, 1 English.
            using (Host host = new Host(Host.AllRights, LANGUAGE_TYPE.KOREAN))
            {
                host.Status(Host.Info(LANGUAGE_TYPE.ENGLISH));
                Assert.Equal("Help", HelpCaption(host));

                host.Client(SUB_EVENT_TYPE.INFORM_SYSTEMINFO_AGENT, Host.Info(LANGUAGE_TYPE.KOREAN));
                Assert.Equal("도움말", HelpCaption(host));
            }
        }

        [Fact]
        public void TooltipsAreTheLanguagesTexts()
        {
            using (Host host = new Host(Host.AllRights, LANGUAGE_TYPE.ENGLISH))
            {
                string[] buttons = { "UiLockBtn", "LogOut", "ReferenceBt", "SettingBt", "m_btnHealthCheck", "NoticeBtn" };
                Assert.Equal(new[] { "UI Lock", "Logout", "Help", "Setup", "Health Check", "Notice" }, buttons.Select(b => host.Find<CustomButtonEx>(b).ToolTipText).ToArray());
            }
        }

        [Fact]
        public void StatusChangedRebuildsTheListWhileUserGroupChangedWaitsForTheNextClick()
        {
            // The list is four viewers, then the shortcuts, then a closing Shortcut entry; built
            // with shortcut A it holds 4 + 1 + 1 = 6.
            Host.WriteShortcuts("A", "/a");
            using (Host host = new Host())
            {
                Host.WriteShortcuts("A", "/a", "B", "/b");
                Assert.Equal(0, host.Client(SUB_EVENT_TYPE.INFORM_USERGROUP_CHANGED, Host.Group(USER_CAP.TITLEBAR_SHOW_EVENT)));
                // INFORM_USERGROUP_CHANGED leaves the count at 6 although the file now names two
                // shortcuts.
                Assert.Equal(6, host.Window.m_cbSelectViewer.Count);
                ToolStripMenuItem[] entries = host.DropDown();
                // The click reads the file again, 4 + 2 + 1 = 7, and LIVE is greyed for an
                // EVENT-only group.
                Assert.Equal(7, entries.Length);
                Assert.False(entries[0].Enabled);

                Host.WriteShortcuts();
                Assert.Equal(0, host.Status(Host.Group(Host.AllRights)));
                // STATUS_CHANGED rebuilds at once from the emptied file: 4 + 0 + 1 = 5.
                Assert.Equal(5, host.Window.m_cbSelectViewer.Count);
            }
        }
    }
}
