// Stand-in for the maker's CommonMessageForms: the question dialog with OK and Cancel, and the help
// window, each centred on the screen it is given. The help window's Korean and English texts are
// this stand-in's own.
using System.Drawing;
using System.Windows.Forms;
using CommonLib;

namespace CommonMessageForms
{
    public enum MSG_IMAGE_TYPE { QUESTION }

    public enum MSG_FORM_TYPE { MID_SIZE }

    public class TwoBtnForm : Form
    {
        private readonly Label m_Message = new Label();

        public TwoBtnForm(string title, MSG_IMAGE_TYPE image, MSG_FORM_TYPE formType, Screen screen)
        {
            Text = title;
            ClientSize = new Size(360, 140);
            PictureBox icon = new PictureBox();
            icon.Image = SystemIcons.Question.ToBitmap();
            icon.Bounds = new Rectangle(16, 20, 32, 32);
            m_Message.Bounds = new Rectangle(64, 20, 280, 60);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Bounds = new Rectangle(176, 100, 80, 26);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(264, 100, 80, 26);
            Controls.AddRange(new Control[] { icon, m_Message, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            HelpForm.CentreOn(this, screen);
        }

        public string MessageText
        {
            get { return m_Message.Text; }
            set { m_Message.Text = value; }
        }
    }

    public class HelpForm : Form
    {
        private static readonly string[] Captions = { "도움말", "Help" };
        private static readonly string[] Texts =
        {
            "헤더의 드롭다운에서 뷰어나 바로가기를 엽니다. 옆의 버튼으로 설정, 공지, 상태 점검을 열고 화면을 잠그거나 로그아웃합니다.",
            "Open a viewer or a shortcut from the drop-down in the header. The buttons beside it open Setup, Notice and Health check, lock the screen or log out."
        };
        private static readonly string[] CloseTexts = { "닫기", "Close" };

        private readonly Label m_Text = new Label();
        private readonly Button m_Close = new Button();

        public LANGUAGE_TYPE m_CurrentLanguageType = LANGUAGE_TYPE.KOREAN;

        public HelpForm(Screen screen)
        {
            ClientSize = new Size(420, 160);
            m_Text.Bounds = new Rectangle(16, 16, 388, 90);
            m_Close.DialogResult = DialogResult.Cancel;
            m_Close.Bounds = new Rectangle(324, 120, 80, 26);
            Controls.AddRange(new Control[] { m_Text, m_Close });
            CancelButton = m_Close;
            CentreOn(this, screen);
        }

        internal static void CentreOn(Form form, Screen screen)
        {
            Rectangle area = screen.WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
        }

        protected override void OnShown(System.EventArgs e)
        {
            ShowText();
            base.OnShown(e);
        }

        protected override void OnActivated(System.EventArgs e)
        {
            ShowText();
            base.OnActivated(e);
        }

        private void ShowText()
        {
            int language = (int)m_CurrentLanguageType;
            Text = Captions[language];
            m_Text.Text = Texts[language];
            m_Close.Text = CloseTexts[language];
        }
    }
}
