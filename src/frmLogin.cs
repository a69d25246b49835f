/*
 * A login window that checks an email and password with a license server, then binds the account
 * to this computer. The JSON bodies are built by hand and posted with HttpWebRequest on the UI
 * thread, and the replies are read by plain substring search. After a good login it saves the
 * credentials, shows the days left on the license, and one second later opens the splash form and
 * hides itself. On Load it fills the boxes back in from the saved credentials file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;

public class Form1 : Form
{
    private TextBox txtEmail;
    private TextBox txtSenha;
    private Button btnLogin;
    private Label lblMensagem;
    private Label lblDiasRestantes;
    /// <summary>
    /// credPath holds the email on its first line and the password on its second.
    /// </summary>
    private string credPath, hwidPath;

    public Form1()
    {
        string appData = Application.LocalUserAppDataPath;
        // CreateDirectory does nothing when the folder already exists, so this is safe to repeat
        // on every start.
        Directory.CreateDirectory(appData);
        credPath = Path.Combine(appData, "credenciais.txt");
        hwidPath = Path.Combine(appData, "hwid_lock.txt");

        this.Text = "Login";
        this.Size = new Size(420, 380);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.BackColor = Color.Black;
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;

        Font regularFont = new Font("Segoe UI", 12f);
        Font boldFont = new Font("Segoe UI", 12f, FontStyle.Bold);

        Label lblTitulo = new Label
        {
            Text = "🔒 Acesso ao Sistema",
            Font = new Font("Segoe UI", 16f, FontStyle.Bold),
            ForeColor = Color.White,
            Location = new Point(80, 20),
            AutoSize = true
        };

        txtEmail = new TextBox
        {
            Location = new Point(50, 80),
            Width = 320,
            Font = regularFont,
            BackColor = Color.FromArgb(50, 55, 65),
            ForeColor = Color.Gray,
            BorderStyle = BorderStyle.FixedSingle,
            Text = "Email"
        };

        // PasswordChar starts at '\0' so that the gray "Senha" hint stays readable; the focus
        // handlers switch it to '●' while real text is shown.
        txtSenha = new TextBox
        {
            Location = new Point(50, 130),
            Width = 320,
            Font = regularFont,
            BackColor = Color.FromArgb(50, 55, 65),
            ForeColor = Color.Gray,
            BorderStyle = BorderStyle.FixedSingle,
            Text = "Senha",
            PasswordChar = '\0'
        };

        btnLogin = new Button
        {
            Text = "➡ Entrar",
            Location = new Point(50, 180),
            Width = 320,
            Height = 40,
            Font = boldFont,
            BackColor = Color.Indigo,
            ForeColor = Color.White,
            FlatStyle = FlatStyle.Flat
        };

        Button btnSuporte = new Button
        {
            Text = "📞 Suporte via WhatsApp",
            Location = new Point(50, 230),
            Width = 320,
            Height = 35,
            Font = boldFont,
            BackColor = Color.FromArgb(39, 174, 96),
            ForeColor = Color.White,
            FlatStyle = FlatStyle.Flat
        };
        btnSuporte.FlatAppearance.BorderSize = 0;
        btnSuporte.Click += (s, e) =>
            System.Diagnostics.Process.Start("https://wa.me/5500000000000");

        lblMensagem = new Label
        {
            Location = new Point(50, 280),
            Width = 320,
            ForeColor = Color.White,
            Font = regularFont
        };

        lblDiasRestantes = new Label
        {
            Location = new Point(50, 310),
            Width = 320,
            ForeColor = Color.White,
            Font = regularFont
        };

        // These handlers make the box text act as a hint: on focus the hint is cleared and the
        // text turns white, and on leaving a blank box the gray hint comes back.
        txtEmail.GotFocus += (s, e) => { if (txtEmail.Text == "Email") { txtEmail.Text = ""; txtEmail.ForeColor = Color.White; } };
        txtEmail.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtEmail.Text)) { txtEmail.Text = "Email"; txtEmail.ForeColor = Color.Gray; } };
        txtSenha.GotFocus += (s, e) => { if (txtSenha.Text == "Senha") { txtSenha.Text = ""; txtSenha.ForeColor = Color.White; txtSenha.PasswordChar = '●'; } };
        txtSenha.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtSenha.Text)) { txtSenha.Text = "Senha"; txtSenha.ForeColor = Color.Gray; txtSenha.PasswordChar = '\0'; } };

        btnLogin.Click += btnLogin_Click;

        this.Controls.Add(lblTitulo);
        this.Controls.Add(txtEmail);
        this.Controls.Add(txtSenha);
        this.Controls.Add(btnLogin);
        this.Controls.Add(btnSuporte);
        this.Controls.Add(lblMensagem);
        this.Controls.Add(lblDiasRestantes);
        this.Load += Form1_Load;
    }

    /// <summary>
    /// Runs both requests synchronously, so the window stays frozen until the server replies or an
    /// error is thrown.
    /// </summary>
    private void btnLogin_Click(object sender, EventArgs e)
    {
        string email = txtEmail.Text.Trim();
        string senha = txtSenha.Text.Trim();

        // A box still showing its hint counts as empty, and so does someone typing the hint word
        // itself.
        if (email == "Email") email = "";
        if (senha == "Senha") senha = "";

        if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(senha))
        {
            lblMensagem.Text = "❗ Email e senha são obrigatórios.";
            lblMensagem.ForeColor = Color.OrangeRed;
            return;
        }

        lblMensagem.Text = "⏳ Verificando...";
        lblMensagem.ForeColor = Color.LightGray;
        lblDiasRestantes.Text = "";

        try
        {
            string url = "http://license.example/validar_usuario.php";
            // JavaScriptStringEncode escapes quotes and backslashes, so any email or password
            // still gives valid JSON.
            string json = "{\"email\":\"" + HttpUtility.JavaScriptStringEncode(email) + "\",\"senha\":\"" + HttpUtility.JavaScriptStringEncode(senha) + "\"}";

            var data = Encoding.UTF8.GetBytes(json);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            // ContentLength is the UTF-8 byte count, not the character count, so "é" adds 2.
            request.ContentLength = data.Length;

            using (var stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);

            string resposta;
            // GetResponse throws a WebException for an error status, which lands in the catch
            // below and is shown as "Erro:".
            using (var response = request.GetResponse())
            using (var sr = new StreamReader(response.GetResponseStream()))
                resposta = sr.ReadToEnd();

            // Success is a plain substring match, so the reply must contain exactly "status":"ok"
            // with no spaces around the colon.
            if (resposta.Contains("\"status\":\"ok\""))
            {
                string hwid = GetHWID();
                string urlHwid = "http://license.example/validar_hwid.php";
                string jsonHwid = "{\"email\":\"" + HttpUtility.JavaScriptStringEncode(email) + "\",\"hwid\":\"" + HttpUtility.JavaScriptStringEncode(hwid) + "\"}";

                var dataHwid = Encoding.UTF8.GetBytes(jsonHwid);
                HttpWebRequest reqHwid = (HttpWebRequest)WebRequest.Create(urlHwid);
                reqHwid.Method = "POST";
                reqHwid.ContentType = "application/json";
                reqHwid.ContentLength = dataHwid.Length;

                using (var stream = reqHwid.GetRequestStream())
                    stream.Write(dataHwid, 0, dataHwid.Length);

                string respHwid;
                using (var response = reqHwid.GetResponse())
                using (var sr = new StreamReader(response.GetResponseStream()))
                    respHwid = sr.ReadToEnd();

                // Only an explicit error status blocks the login; any other reply, including one
                // for the "HWID_ERRO" fallback id, lets it go on.
                if (respHwid.Contains("\"status\":\"error\""))
                {
                    lblMensagem.Text = "❌ Esta conta já está vinculada\nA Outro Computador";
                    lblMensagem.ForeColor = Color.Red;
                    lblMensagem.TextAlign = ContentAlignment.MiddleCenter;
                    lblMensagem.AutoSize = true;
                    return;
                }

                lblMensagem.Text = "✅ Login realizado com sucesso!";
                lblMensagem.ForeColor = Color.LightGreen;
                // WriteAllText overwrites the file each time; ReadAllLines splits on "\n", so
                // Form1_Load reads the two lines back.
                File.WriteAllText(credPath, email + "\n" + senha);

                // Adding 12 skips the 12 characters of "validade":" so that the substring runs
                // from the date's first character up to its closing quote.
                int inicio = resposta.IndexOf("\"validade\":\"") + 12;
                int fim = resposta.IndexOf("\"", inicio);
                var validadeStr = resposta.Substring(inicio, fim - inicio);
                if (DateTime.TryParse(validadeStr, out DateTime validade))
                {
                    // TimeSpan.Days drops the fractional part toward zero, so 1.9 days left shows
                    // 1, and 0.5 days past the date still shows 0 left rather than expired.
                    int dias = (validade - DateTime.Now).Days;
                    if (dias >= 0)
                    {
                        lblDiasRestantes.Text = $"📅 Faltam {dias} dia(s) para o vencimento.";
                        lblDiasRestantes.ForeColor = Color.Gold;
                    }
                    else
                    {
                        lblDiasRestantes.Text = $"⚠️ Sua licença expirou há {Math.Abs(dias)} dia(s).";
                        lblDiasRestantes.ForeColor = Color.Red;
                    }
                }

                // This is the Windows Forms timer, so Tick runs on the UI thread. The one-second
                // wait keeps the success text on screen, and stopping the timer in the first tick
                // means the splash opens only once.
                var timer = new Timer { Interval = 1000 };
                timer.Tick += (s2, e2) =>
                {
                    timer.Stop();
                    new LordaNia.FrmSplash().Show();
                    // The window is hidden rather than closed, so the program stays alive while
                    // the splash and main windows take over.
                    this.Hide();
                };
                timer.Start();
            }
            else
            {
                // When "mensagem" is missing, IndexOf returns -1 and inicio is 11, so the check
                // below falls back to the plain "❌ Erro".
                int inicio = resposta.IndexOf("\"mensagem\":\"") + 12;
                int fim = resposta.IndexOf("\"", inicio);
                string erro = "❌ Erro";
                if (inicio > 11 && fim > inicio)
                    erro = "❌ " + resposta.Substring(inicio, fim - inicio);

                lblMensagem.Text = erro;
                lblMensagem.ForeColor = Color.Red;
            }
        }
        catch (Exception ex)
        {
            // Network failures and failed parsing of the reply all end up here, showing the
            // exception text.
            lblMensagem.Text = "Erro: " + ex.Message;
            lblMensagem.ForeColor = Color.Red;
        }
    }

    /// <summary>
    /// Fills the boxes only when the file has at least two lines; any later lines are ignored. The
    /// password is masked right away because it is real text and not the hint.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
        if (File.Exists(credPath))
        {
            string[] lines = File.ReadAllLines(credPath);
            if (lines.Length >= 2)
            {
                txtEmail.Text = lines[0];
                txtEmail.ForeColor = Color.White;
                txtSenha.Text = lines[1];
                txtSenha.ForeColor = Color.White;
                txtSenha.PasswordChar = '●';
            }
        }
    }

    /// <summary>
    /// Returns the ProcessorId of the first processor reported by WMI. Any failure, including a
    /// missing value whose ToString throws, and the case of no processors at all, gives
    /// "HWID_ERRO".
    /// </summary>
    private string GetHWID()
    {
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_Processor"))
            using (ManagementObjectCollection moc = mc.GetInstances())
                foreach (var mo in moc)
                    return ((ManagementObject)mo)["ProcessorId"].ToString();
        }
        catch { }
        return "HWID_ERRO";
    }
}
