// Stand-in for the maker's CustomForm (CommonCustomControlLib): the frame of every window, a
// 29-pixel header with close, maximize, restore and minimize buttons over a body, and the link
// through which the window sends requests to its host program and receives its events.
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using CommonLib.Channels;

namespace CommonCustomControlLib
{
    public delegate int RequestEventHandler(object sender, ref RequestObj request);

    public class CustomForm : Form
    {
        protected Panel FormHeader = new Panel();
        protected Panel FormBody = new Panel();
        protected Button CloseButton = new Button();
        protected Button MaximizeButton = new Button();
        protected Button RestoreButton = new Button();
        protected Button MinimizeButton = new Button();

        public event RequestEventHandler RequestEvent;

        public CustomForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            FormHeader.Dock = DockStyle.Top;
            FormHeader.Height = 29;
            FormBody.Dock = DockStyle.Fill;
            foreach (Button button in new[] { CloseButton, MaximizeButton, RestoreButton, MinimizeButton })
            {
                button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                button.Size = new Size(19, 19);
                button.BackgroundImageLayout = ImageLayout.Stretch;
                FormHeader.Controls.Add(button);
            }
            CloseButton.Click += delegate { Close(); };
            MaximizeButton.Click += delegate { WindowState = FormWindowState.Maximized; };
            RestoreButton.Click += delegate { WindowState = FormWindowState.Normal; };
            MinimizeButton.Click += delegate { WindowState = FormWindowState.Minimized; };
            RestoreButton.Visible = false;
            Controls.Add(FormBody);
            Controls.Add(FormHeader);
        }

        public Image CloseButtonImageSet { get { return CloseButton.BackgroundImage; } set { CloseButton.BackgroundImage = value; } }
        public Image MaximizeButtonImageSet { get { return MaximizeButton.BackgroundImage; } set { MaximizeButton.BackgroundImage = value; } }
        public Image RestoreButtonImageSet { get { return RestoreButton.BackgroundImage; } set { RestoreButton.BackgroundImage = value; } }
        public Image MinimizeButtonImageSet { get { return MinimizeButton.BackgroundImage; } set { MinimizeButton.BackgroundImage = value; } }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RestoreButton.Visible = WindowState == FormWindowState.Maximized;
            MaximizeButton.Visible = !RestoreButton.Visible;
        }

        public virtual DockPanel GetDockPanel()
        {
            return null;
        }

        public virtual int OnEvent(EventObj EvtObj)
        {
            return 0;
        }

        /// <summary>Hands the request to the host and returns its answer; 0 when no host listens.</summary>
        public int Request(ref RequestObj request)
        {
            RequestEventHandler host = RequestEvent;
            return host == null ? 0 : host(this, ref request);
        }

        public int ShowViewer(MAN_TYPE type, bool show)
        {
            RequestObj request = new RequestObj();
            request.m_nCommand = REQ_TYPE.SHOWVIEWER;
            request.m_lstData.Add(type);
            request.m_lstData.Add(show);
            return Request(ref request);
        }
    }
}
