// The host example: loads DockingMan and does the host program's part, no more. It sets the
// shared language, answers the window's requests (printing each), opens each viewer asked for as
// a tab page, closes the window on LOGOUT, and sends the rights and language through OnEvent.
// Usage: DockingManHost.exe [KOREAN|ENGLISH] [USER_CAP ...]
using System;
using System.Windows.Forms;
using CommonLib;
using CommonLib.Channels;
using DllDockingMan;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        LANGUAGE_TYPE language = LANGUAGE_TYPE.KOREAN;
        USER_CAP rights = USER_CAP.TITLEBAR_SHOW_LIVE | USER_CAP.TITLEBAR_SHOW_EVENT | USER_CAP.TITLEBAR_SHOW_SEARCH | USER_CAP.TITLEBAR_SHOW_GIS;
        if (args.Length > 0)
        {
            language = (LANGUAGE_TYPE)Enum.Parse(typeof(LANGUAGE_TYPE), args[0]);
            rights = 0;
            for (int i = 1; i < args.Length; i++)
                rights |= (USER_CAP)Enum.Parse(typeof(USER_CAP), args[i]);
        }
        Language.Instance.CurrentLanguage = language;

        DockingMan window = new DockingMan();
        window.RequestEvent += Answer;
        window.SeqPlayPopupEvent += delegate { Console.WriteLine("SeqPlay popup"); };

        UserGroup group = new UserGroup();
        group.m_nPermission = rights;
        SystemInfo info = new SystemInfo();
        info.m_nLanguage = language;
        EventObj status = new EventObj();
        status.m_nCommand = EVENT_TYPE.STATUS_CHANGED;
        status.m_lstData.Add(group);
        status.m_lstData.Add(info);
        window.OnEvent(status);
        EventObj agent = new EventObj();
        agent.m_nCommand = EVENT_TYPE.SYSTEM_CLIENT;
        agent.m_nSubCommand = SUB_EVENT_TYPE.INFORM_SYSTEMINFO_AGENT;
        agent.m_lstData.Add(info);
        window.OnEvent(agent);

        Application.Run(window);
    }

    private static int Answer(object sender, ref RequestObj request)
    {
        DockingMan window = (DockingMan)sender;
        if (request.m_nCommand != REQ_TYPE.SHOWVIEWER)
        {
            Console.WriteLine("request " + request.m_nCommand);
            if (request.m_nCommand == REQ_TYPE.LOGOUT)
                window.Close();
            return 0;
        }
        string type = request.m_lstData[0].ToString();
        Console.WriteLine("show viewer " + type);
        TabControl.TabPageCollection viewers = window.GetDockPanel().TabPages;
        if (!viewers.ContainsKey(type))
            viewers.Add(type, type);
        window.GetDockPanel().SelectedTab = viewers[type];
        return 0;
    }
}
