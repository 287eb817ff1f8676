using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// The small notice MainForm1 opens beside itself (new Msgbox(text).Show(owner)): the message and
    /// an OK button that closes it.
    /// </summary>
    public class Msgbox : Form
    {
        public Msgbox(string message)
        {
            Text = "Thông báo";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 110);
            Button ok = new Button { Text = "OK", Location = new Point(120, 70), Size = new Size(80, 28) };
            ok.Click += (sender, e) => Close();
            Controls.Add(new Label { Text = message, Location = new Point(12, 12), Size = new Size(296, 50), TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
