/*
 * Small dialog showing the text of mess in a label above an OK button.
 */
using System;
using System.Windows.Forms;

namespace LetsMoveV6
{
    /// <summary>
    /// メッセージ表示ダイアログ
    /// </summary>
    public class MessageShow : Form
    {
        public string mess;
        private Label label1 = new Label();
        private Button button1 = new Button();

        public MessageShow()
        {
            label1.AutoSize = true;
            button1.Text = "OK";
            button1.Top = 40;
            // OKで閉じる
            button1.DialogResult = DialogResult.OK;
            Controls.Add(label1);
            Controls.Add(button1);
        }

        protected override void OnLoad(EventArgs e)
        {
            // mess is copied only at load, so it must be set before the form is shown; later
            // changes are not displayed.
            label1.Text = mess;
            base.OnLoad(e);
        }
    }
}
