namespace DllDockingMan.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Typed access to the images in Resources.resx, all blank placeholders.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("DllDockingMan.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap header_healthcheck_btn { get { return (Bitmap)ResourceManager.GetObject("header_healthcheck_btn"); } }
        internal static Bitmap header_help_btn { get { return (Bitmap)ResourceManager.GetObject("header_help_btn"); } }
        internal static Bitmap header_lock_btn { get { return (Bitmap)ResourceManager.GetObject("header_lock_btn"); } }
        internal static Bitmap header_logout_btn { get { return (Bitmap)ResourceManager.GetObject("header_logout_btn"); } }
        internal static Bitmap header_notice_btn { get { return (Bitmap)ResourceManager.GetObject("header_notice_btn"); } }
        internal static Bitmap header_setting_btn { get { return (Bitmap)ResourceManager.GetObject("header_setting_btn"); } }
        internal static Bitmap window_close { get { return (Bitmap)ResourceManager.GetObject("window_close"); } }
        internal static Bitmap window_max { get { return (Bitmap)ResourceManager.GetObject("window_max"); } }
        internal static Bitmap window_mini { get { return (Bitmap)ResourceManager.GetObject("window_mini"); } }
        internal static Icon iPOLiS { get { return (Icon)ResourceManager.GetObject("iPOLiS"); } }
    }
}
