using System;
using System.Globalization;
using System.Windows.Forms;

namespace LetsMoveV6
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public class Form1 : Form
    {
        // 0:LetsMoveV6 1:ストーリーモード 2:かなでてみよう！V6
        private static readonly string[] Names = { "LetsMoveV6", "LetsMoveV6 ストーリーモード", "かなでてみよう！V6" };
        private int versin;

        public bool IsSchool { get; set; }
        public Label JkLabel = new Label();

        public Form1(int versin)
        {
            this.versin = versin;
            JkLabel.AutoSize = true;
            Controls.Add(JkLabel);
        }

        /// <summary>
        /// JkLabel表記，Titleタイトル表記
        /// </summary>
        public void VersinMess()
        {
            Text = Names[versin];
            JkLabel.Text = Names[versin];
        }

        /// <summary>
        /// モードセット（1:期限なし 2:期限付き）
        /// </summary>
        public void SetHonban(int frag, DateTime endT)
        {
            if (frag == 2)
            {
                JkLabel.Text += " 期限：" + endT.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// スクールモード：起動場所判定セット
        /// </summary>
        public void SetHonban(string mess)
        {
            JkLabel.Text = mess;
        }
    }
}
