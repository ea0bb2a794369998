using System.Windows.Forms;

namespace Tools_Support.Splash
{
    /// <summary>
    /// The start-up splash: shown by Display, closed by LockOn once the main window is up.
    /// </summary>
    public partial class frm_splash : Form
    {
        static frm_splash splash;

        public frm_splash()
        {
            InitializeComponent();
        }

        public static void Display()
        {
            splash = new frm_splash();
            splash.Show();
            splash.Refresh();
        }

        /// <summary>
        /// Closes the splash msIN milliseconds after formIN shows (at once if it is already shown).
        /// </summary>
        public static void LockOn(Form formIN, int msIN)
        {
            frm_splash shown = splash;
            if (shown == null)
                return;
            Timer timer = new Timer();
            timer.Interval = msIN;
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                shown.Close();
                if (splash == shown)
                    splash = null;
            };
            if (formIN.Visible)
                timer.Start();
            else
                formIN.Shown += (sender, e) => timer.Start();
        }
    }
}
