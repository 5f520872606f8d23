/*
 * Borderless, centred splash showing a product name, with a second line settable through Mess2.
 * Subclasses pass their own name through the protected constructor.
 */
using System;
using System.Windows.Forms;

namespace LetsMoveV6
{
    /// <summary>
    /// 起動時のスプラッシュ（約２秒で自分で閉じる）
    /// </summary>
    public class SplashScreen : Form
    {
        private Label label1 = new Label();
        private Label label2 = new Label();
        private Timer timer1 = new Timer();

        public SplashScreen() : this("LetsMoveV6")
        {
        }

        protected SplashScreen(string name)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            label1.Text = name;
            label1.AutoSize = true;
            label2.Top = 40;
            label2.AutoSize = true;
            Controls.Add(label1);
            Controls.Add(label2);

            timer1.Interval = 2000;
            timer1.Tick += delegate { timer1.Stop(); Close(); };
            // The timer starts when the form is built, not when it is shown, and ticks only while
            // a message loop runs. Stop comes before Close so it cannot fire again.
            timer1.Start();
        }

        public string Mess2
        {
            get { return label2.Text; }
            set { label2.Text = value; }
        }
    }
}
