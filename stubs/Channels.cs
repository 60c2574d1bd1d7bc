// Stand-in for the maker's CommonLib.Channels: the request and event messages that pass between
// a window and the host program that loads it.
using System.Collections.Generic;

namespace CommonLib.Channels
{
    public enum REQ_TYPE { UILOCK, LOGOUT, SHOWVIEWER }

    public class RequestObj
    {
        public REQ_TYPE m_nCommand;
        public List<object> m_lstData = new List<object>();
    }

    public enum EVENT_TYPE { STATUS_CHANGED, SYSTEM_CLIENT }

    public enum SUB_EVENT_TYPE { INFORM_SYSTEMINFO_AGENT, INFORM_USERGROUP_CHANGED }

    public class EventObj
    {
        public EVENT_TYPE m_nCommand;
        public SUB_EVENT_TYPE m_nSubCommand;
        public List<object> m_lstData = new List<object>();
    }
}
