/*
 * Main window whose title and JkLabel show the product name chosen by the version index. The label
 * can then get a licence date appended or be replaced whole by a school-mode message.
 */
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
        private int version;

        public bool IsSchool { get; set; }
        public Label JkLabel = new Label();

        public Form1(int version)
        {
            this.version = version;
            JkLabel.AutoSize = true;
            Controls.Add(JkLabel);
        }

        /// <summary>
        /// JkLabel表記，Titleタイトル表記
        /// </summary>
        public void VersionMess()
        {
            // A version outside 0 to 2 throws here.
            Text = Names[version];
            JkLabel.Text = Names[version];
        }

        /// <summary>
        /// モードセット（1:期限なし 2:期限付き）
        /// </summary>
        public void SetHonban(int flag, DateTime endT)
        {
            // Appends, so it must follow VersionMess: with version 1 and 2030/01/02 the label
            // becomes "LetsMoveV6 ストーリーモード 期限：2030/01/02". Any other flag leaves it unchanged.
            if (flag == 2)
            {
                JkLabel.Text += " 期限：" + endT.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// スクールモード：起動場所判定セット
        /// </summary>
        public void SetHonban(string mess)
        {
            // Replaces the whole text, dropping any name or date set before.
            JkLabel.Text = mess;
        }
    }
}
