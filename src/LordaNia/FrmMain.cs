/*
 * Builds the main window: a WhatsApp Web browser control that fills the form, with a strip of
 * controls docked above it. In the strip the user types a number and a text, then sends the text,
 * a picked file, or a picked catalog file, or opens the license dialog. Each send turns the typed
 * number into a chat id and hands it to the browser control, which runs script in the page. The
 * browser starts on Load, and closing this window exits the whole program.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LordaNia
{
    public class FrmMain : Form
    {
        public double IsCloseLicense;
        /// <summary>
        /// Internal so the test project can read and drive the browser control and the strip
        /// controls directly.
        /// </summary>
        internal WhatsAppInstance whatsApp;
        internal TextBox txtNumero;
        internal TextBox txtMensagem;
        internal Button btnEnviar;

        public FrmMain()
        {
            this.Text = ModuleConfig.ApplicationTitle;
            this.Size = new Size(1000, 700);
            this.StartPosition = FormStartPosition.CenterScreen;

            // The control's name names its browser profile folder, which keeps the WhatsApp session.
            whatsApp = new WhatsAppInstance { Name = "Waintance1", Dock = DockStyle.Fill };
            txtNumero = new TextBox { Width = 150 };
            txtMensagem = new TextBox { Width = 320 };
            btnEnviar = new Button { Text = "Enviar", AutoSize = true };
            Button btnArquivo = new Button { Text = "Enviar arquivo", AutoSize = true };
            Button btnCatalogo = new Button { Text = "Enviar catálogo", AutoSize = true };
            Button btnLicenca = new Button { Text = "Licença", AutoSize = true };

            // Passing true for IsSafe makes the page look the chat id up first, and it only sends
            // when that lookup returns something.
            btnEnviar.Click += (s, e) => whatsApp.SendMessage(ChatId(), txtMensagem.Text, true);
            btnArquivo.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        whatsApp.SendFile(ChatId(), dialog.FileName, txtMensagem.Text, true);
            };
            btnCatalogo.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // SendCatalog takes no file argument and reads this static name instead,
                        // so the name must be set before the call.
                        AttachmentModule.ReturnedCatalogFileName = dialog.FileName;
                        whatsApp.SendCatalog(ChatId());
                    }
            };
            btnLicenca.Click += (s, e) =>
            {
                using (var licenca = new FrmLicenciar())
                    licenca.ShowDialog(this);
            };

            // AutoSize lets the strip grow to the height of its labels, boxes and buttons,
            // wrapping them if the window is narrow.
            FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            strip.Controls.Add(new Label { Text = "Número:", AutoSize = true, Margin = new Padding(3, 8, 0, 0) });
            strip.Controls.Add(txtNumero);
            strip.Controls.Add(new Label { Text = "Mensagem:", AutoSize = true, Margin = new Padding(3, 8, 0, 0) });
            strip.Controls.Add(txtMensagem);
            strip.Controls.Add(btnEnviar);
            strip.Controls.Add(btnArquivo);
            strip.Controls.Add(btnCatalogo);
            strip.Controls.Add(btnLicenca);

            // The strip is added after the browser, so it docks to the top first and the Fill
            // browser takes only the space left below it.
            this.Controls.Add(whatsApp);
            this.Controls.Add(strip);
            // Initiate runs on Load, after the control has been created, and it returns at its
            // first await while the browser environment is still being made.
            this.Load += (s, e) => whatsApp.Initiate();
            // The login window is only hidden, so closing the main window ends the program.
            this.FormClosed += (s, e) => Application.Exit();
        }

        private string ChatId()
        {
            return txtNumero.Text.Trim() + "@c.us";
        }
    }
}
