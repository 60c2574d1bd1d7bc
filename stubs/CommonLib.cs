// Stand-in for the maker's CommonLib: the rights, licence, language and platform types that
// DockingMan uses. The licence check always refuses; Language is the program's one text table.
using System;
using System.Collections.Generic;

namespace CommonLib
{
    [Flags]
    public enum USER_CAP
    {
        TITLEBAR_SHOW_LIVE = 1,
        TITLEBAR_SHOW_EVENT = 2,
        TITLEBAR_SHOW_SEARCH = 4,
        TITLEBAR_SHOW_GIS = 8
    }

    public enum LICENSE_CAP { GIS, GOOGLEMAP }

    public enum LANGUAGE_TYPE { KOREAN, ENGLISH }

    [Flags]
    public enum MAN_TYPE
    {
        VIEWER = 1,
        EVENT = 2,
        SEARCH = 4,
        SETUP = 8,
        PLUG_IN = 16,
        GOOGLEMAP = 32,
        NOTICE = 64,
        HEALTHCHECK = 128,
        GIS = 256
    }

    public static class LicenseHandler
    {
        // No licence server is here, so no licensed feature is ever activated.
        public static bool CheckActivation(LICENSE_CAP cap)
        {
            return false;
        }
    }

    public class UserGroup
    {
        public USER_CAP m_nPermission;
    }

    public class SystemInfo
    {
        public LANGUAGE_TYPE m_nLanguage;
    }

    public class Language
    {
        public static readonly Language Instance = new Language();

        private static readonly Dictionary<string, string[]> Texts = new Dictionary<string, string[]>
        {
            { "IDS_CMS_UILOCK", new[] { "UI 잠금", "UI Lock" } },
            { "IDS_CMS_CMSLOGOUT", new[] { "로그아웃", "Logout" } },
            { "IDS_CMS_HELP", new[] { "도움말", "Help" } },
            { "IDS_CMS_SETUP", new[] { "설정", "Setup" } },
            { "IDS_CMS_HEALTHCHECK_TOOLTIP", new[] { "상태 점검", "Health Check" } },
            { "IDS_CMS_NOTICE", new[] { "공지", "Notice" } },
            { "IDS_CMS_SHORT_CUT", new[] { "바로가기", "Shortcut" } },
            { "IDS_CMS_CHECK_LOGOUT", new[] { "로그아웃 하시겠습니까?", "Do you want to log out?" } }
        };

        public LANGUAGE_TYPE CurrentLanguage = LANGUAGE_TYPE.KOREAN;

        public string GetText(string id)
        {
            string[] text;
            return Texts.TryGetValue(id, out text) ? text[(int)CurrentLanguage] : id;
        }
    }

    public static class Win32API
    {
        public enum Platform { x86, x64, x86_on_64 }

        // There is no file-system redirection off Windows, so it can never be switched.
        public static bool Wow64EnableWow64FsRedirection(bool enable)
        {
            return false;
        }
    }

    public static class CommUtil
    {
        public static Win32API.Platform GetPlatform()
        {
            if (!Environment.Is64BitOperatingSystem)
                return Win32API.Platform.x86;
            return Environment.Is64BitProcess ? Win32API.Platform.x64 : Win32API.Platform.x86_on_64;
        }
    }
}
