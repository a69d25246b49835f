/*
 * Shows a borderless black window, centred on screen, with a loading caption for about 1.5
 * seconds. It then shows the shared main window and closes itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LordaNia
{
    public class FrmSplash : Form
    {
        public FrmSplash()
        {
            this.Size = new Size(420, 200);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.Black;

            Label lblTitulo = new Label
            {
                Text = "LUMEN SISTEMAS\nCarregando " + ModuleConfig.ApplicationTitle + "...",
                Font = new Font("Segoe UI", 16f, FontStyle.Bold),
                ForeColor = Color.White,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lblTitulo);

            // The timer starts only when the form loads, so the 1500 ms count begins once the
            // splash is on screen, not when it is built.
            var timer = new Timer { Interval = 1500 };
            timer.Tick += (s, e) =>
            {
                // The timer is stopped first so the handler runs only once.
                timer.Stop();
                My.MyProject.Forms.FrmMain.Show();
                this.Close();
            };
            this.Load += (s, e) => timer.Start();
        }
    }
}
