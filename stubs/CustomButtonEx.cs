// Stand-in for the maker's image button (CommonCustomControlLib): a button with an image per state
// and a tooltip. Every style here is MarkOnly: the button shows the last image of its set and no
// text; with no image it is drawn as a plain button.
using System.Drawing;
using System.Windows.Forms;

namespace CommonCustomControlLib
{
    public enum State { DefaultState }

    public enum CustomButtonStyle { MarkOnly }

    public class CustomButtonEx : Button
    {
        private readonly ToolTip m_ToolTip = new ToolTip { ShowAlways = true };

        public Image[] BackgroundImageSet { get; set; }
        public bool BtnSelected { get; set; }
        public State ButtonState { get; set; }
        public bool ButtonToggled { get; set; }
        public bool ISToggle { get; set; }
        public bool ManualStateChange { get; set; }
        public CustomButtonStyle Style { get; set; }
        public bool ToggleON { get; set; }

        public string ToolTipText
        {
            get { return m_ToolTip.GetToolTip(this); }
            set { m_ToolTip.SetToolTip(this, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image mark = BackgroundImageSet == null || BackgroundImageSet.Length == 0 ? null : BackgroundImageSet[BackgroundImageSet.Length - 1];
            if (mark == null)
            {
                base.OnPaint(e);
                return;
            }
            e.Graphics.Clear(Parent == null ? BackColor : Parent.BackColor);
            e.Graphics.DrawImage(mark, ClientRectangle);
        }
    }
}
