// Stand-in for the KMain UI library (not available): the base forms (with their sand clock, a busy
// indicator), the style and program data, the splash screen and the About box, on plain Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain
{
    public static class KStyle
    {
        public enum K_STYLES
        {
            SILVER_GREEN_CURV
        }

        public static string K_PORGRAM_NAME = "";
        public static string K_PORGRAM_VERSION = "";
        public static string K_PORGRAM_RELEASE_DATE = "";

        // The plain controls have a single look, whatever the style.
        public static void SetStyle(K_STYLES style)
        {
        }
    }

    public class KForm : Form
    {
        private Label sandClock;
        private Timer sandClockTimer;
        private DateTime sandClockEnd;

        public bool IsAsyncBusy { get; private set; }

        public void InitSandClock()
        {
            sandClock = new Label();
            sandClock.Name = "sandClock";
            sandClock.AutoSize = true;
            sandClock.BackColor = Color.LightYellow;
            sandClock.Visible = false;
            Controls.Add(sandClock);
            sandClockTimer = new Timer();
            sandClockTimer.Tick += SandClockTimer_Tick;
        }

        // Shows the busy indicator, animated every interval ms, until EndSandClock or timeout ms.
        public void BeginSandClock(int interval, int timeout)
        {
            sandClockEnd = DateTime.Now.AddMilliseconds(timeout);
            sandClock.Text = "Please wait";
            sandClock.Location = new Point((ClientSize.Width - sandClock.PreferredWidth) / 2, ClientSize.Height / 2);
            sandClock.Visible = true;
            sandClock.BringToFront();
            sandClockTimer.Interval = interval;
            sandClockTimer.Start();
            IsAsyncBusy = true;
        }

        public void EndSandClock()
        {
            sandClockTimer.Stop();
            sandClock.Visible = false;
            IsAsyncBusy = false;
        }

        private void SandClockTimer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now >= sandClockEnd)
            {
                EndSandClock();
            }
            else
            {
                sandClock.Text = sandClock.Text.EndsWith("...") ? "Please wait" : sandClock.Text + ".";
            }
        }
    }

    public class KDialog : KForm
    {
        public KDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public bool ShowTitleIcon { get { return ShowIcon; } set { ShowIcon = value; } }

        // Shows the dialog without waiting for it to close.
        public void ShowKDialog()
        {
            Show();
        }

        internal Button AddButton(string name, string text, DialogResult result, int x, int y)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.DialogResult = result;
            button.SetBounds(x, y, 75, 25);
            Controls.Add(button);
            return button;
        }
    }

    // Shows the program's name and version; closes itself after two seconds when CloseOnFinish.
    public class SplashScreen : KDialog
    {
        private readonly Timer timer = new Timer();
        private int ticks;

        public bool CloseOnFinish { get; set; }
        public bool FadeOnOpen { get; set; }

        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(320, 120);
            BackColor = Color.White;
            Label label = new Label();
            label.Name = "splashLabel";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            label.Text = KStyle.K_PORGRAM_NAME + Environment.NewLine + "Version " + KStyle.K_PORGRAM_VERSION;
            Controls.Add(label);
            timer.Interval = 100;
            timer.Tick += Timer_Tick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (FadeOnOpen)
            {
                Opacity = 0;
            }
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            ticks++;
            if (FadeOnOpen)
            {
                Opacity = Math.Min(1.0, ticks / 5.0);
            }
            if (ticks >= 20)
            {
                timer.Stop();
                if (CloseOnFinish)
                {
                    Close();
                }
            }
        }
    }

    public class About : KDialog
    {
        public About()
        {
            Text = "About " + KStyle.K_PORGRAM_NAME;
            ClientSize = new Size(300, 120);
            Label label = new Label();
            label.Name = "aboutLabel";
            label.SetBounds(12, 12, 276, 64);
            label.Text = KStyle.K_PORGRAM_NAME + Environment.NewLine
                + "Version " + KStyle.K_PORGRAM_VERSION + Environment.NewLine
                + "Release date " + KStyle.K_PORGRAM_RELEASE_DATE;
            Controls.Add(label);
            AcceptButton = AddButton("okButton", "OK", DialogResult.OK, 213, 85);
        }
    }
}
