/*
 * Plays the host program's part for the tests. The constructor sets Language.Instance's language,
 * shows a DockingMan and hooks a handler that records every request. It then sends a
 * STATUS_CHANGED event with rights and language, followed by an INFORM_SYSTEMINFO_AGENT event with
 * the language alone. Language.Instance and the shortcut file are shared by every test and outlive
 * each Host, so tests run one at a time and each writes the file first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCustomControlLib;
using CommonLib;
using CommonLib.Channels;
using DllDockingMan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DllDockingMan.Tests
{
    /// <summary>
    /// Does the host program's part, as the example does: sets the shared language, shows a
    /// DockingMan, records each request it sends and sends it the rights and language.
    /// </summary>
    internal sealed class Host : IDisposable
    {
        public const USER_CAP AllRights = USER_CAP.TITLEBAR_SHOW_LIVE | USER_CAP.TITLEBAR_SHOW_EVENT | USER_CAP.TITLEBAR_SHOW_SEARCH | USER_CAP.TITLEBAR_SHOW_GIS;
        public static readonly string ShortcutFile = Path.Combine(Application.StartupPath, "CustomProgramList.xml");

        public readonly DockingMan Window = new DockingMan();
        public readonly List<RequestObj> Requests = new List<RequestObj>();

        /// <summary>
        /// Field initializers run before this body, so Window is built while Language.Instance
        /// still holds the previous language; the new language is set before the window is shown
        /// and before any event is sent.
        /// </summary>
        public Host(USER_CAP rights = AllRights, LANGUAGE_TYPE language = LANGUAGE_TYPE.ENGLISH)
        {
            Language.Instance.CurrentLanguage = language;
            // Keeps the RequestObj the window passed and answers 0 to every request; unlike the
            // example, LOGOUT does not close the window.
            Window.RequestEvent += (object sender, ref RequestObj request) => { Requests.Add(request); return 0; };
            Window.Show();
            Status(Group(rights), Info(language));
            Client(SUB_EVENT_TYPE.INFORM_SYSTEMINFO_AGENT, Info(language));
        }

        public static UserGroup Group(USER_CAP rights)
        {
            return new UserGroup { m_nPermission = rights };
        }

        public static SystemInfo Info(LANGUAGE_TYPE language)
        {
            return new SystemInfo { m_nLanguage = language };
        }

        /// <summary>
        /// Each argument goes into m_lstData in the order given, so a test can report only rights
        /// (a UserGroup) or only a language (a SystemInfo); OnEvent's result is returned.
        /// </summary>
        public int Status(params object[] data)
        {
            return Send(new EventObj { m_nCommand = EVENT_TYPE.STATUS_CHANGED }, data);
        }

        public int Client(SUB_EVENT_TYPE subCommand, params object[] data)
        {
            return Send(new EventObj { m_nCommand = EVENT_TYPE.SYSTEM_CLIENT, m_nSubCommand = subCommand }, data);
        }

        private int Send(EventObj evt, object[] data)
        {
            evt.m_lstData.AddRange(data);
            return Window.OnEvent(evt);
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches all nested controls by Name; Single throws unless exactly one matches, so a
            // missing or duplicated name fails the test.
            return (T)Window.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the drop-down and returns the entries it drops.</summary>
        public ToolStripMenuItem[] DropDown()
        {
            // In the stub, PerformClick runs OnClick, which rebuilds the menu from the current
            // entries, so the array reflects the state at this click.
            Window.m_cbSelectViewer.PerformClick();
            return Window.m_cbSelectViewer.ContextMenuStrip.Items.Cast<ToolStripMenuItem>().ToArray();
        }

        /// <summary>Writes the shortcut file with one entry per name and path pair.</summary>
        public static void WriteShortcuts(params string[] nameAndPath)
        {
            string programs = "";
            // Arguments are read in pairs, so an odd count throws on the missing path, and text
            // goes in without XML escaping: ("A", "/a") writes
            // <CustomProgramData><CustomProgram><Name>A</Name><Path>/a</Path></CustomProgram></CustomProgramData>,
            // and no arguments write the empty root.
            for (int i = 0; i < nameAndPath.Length; i += 2)
                programs += "<CustomProgram><Name>" + nameAndPath[i] + "</Name><Path>" + nameAndPath[i + 1] + "</Path></CustomProgram>";
            File.WriteAllText(ShortcutFile, "<CustomProgramData>" + programs + "</CustomProgramData>");
        }

        /// <summary>Answers the next dialog of type T, once it shows, with the given action.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on the UI thread through whatever message loop runs. A dialog
            // shown modally by the next click keeps pumping ticks, so the dialog is answered
            // before that click returns; call Answer before the click.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Disposing first stops further ticks, so one call answers one dialog.
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        public void Dispose()
        {
            Window.Dispose();
        }
    }
}
