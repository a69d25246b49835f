/*
 * Drives the login form through reflection on its private controls. The tests cover hint text,
 * saved credentials, empty fields, a refused login and a failed connection, plus the splash
 * handing over to the main window. The network tests swap the process-wide default proxy, so
 * parallel runs are turned off.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using LordaNia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoginTests
{
    /// <summary>
    /// Reads a private instance field by its exact name. A wrong name makes GetField return null,
    /// and the call then throws.
    /// </summary>
    internal static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    internal static void Pump(Func<bool> until)
    {
        var watch = Stopwatch.StartNew();
        // Runs queued window messages, such as timer ticks, until the condition holds or 10
        // seconds pass. A timeout is not reported here; it shows up as a failed assertion
        // afterwards.
        while (!until() && watch.ElapsedMilliseconds < 10000)
            Application.DoEvents();
    }

    private static string Login(Form1 form, string email, string senha)
    {
        Field<TextBox>(form, "txtEmail").Text = email;
        Field<TextBox>(form, "txtSenha").Text = senha;
        // The message label is read straight after the click, so this relies on the click handler
        // setting it before returning.
        Field<Button>(form, "btnLogin").PerformClick();
        return Field<Label>(form, "lblMensagem").Text;
    }

    [Fact]
    public void EmptyFieldsAreRefusedBeforeAnyRequest()
    {
        using (var form = new Form1())
        {
            form.Show();
            // The placeholder texts count as empty, so leaving either field at its hint refuses
            // the login.
            Assert.Equal("❗ Email e senha são obrigatórios.", Login(form, "Email", "segredo"));
            Assert.Equal("❗ Email e senha são obrigatórios.", Login(form, "ana@exemplo.com", "Senha"));
        }
    }

    [Fact]
    public void RefusedLoginShowsTheServerMessage()
    {
        string stubs = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            stubs = Path.GetDirectoryName(stubs.TrimEnd(Path.DirectorySeparatorChar));
        var server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "stubs", "license_server.py") + "\" 0")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        try
        {
            // The server script prints its port as its first output line, and requests then go
            // through it as a proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.StandardOutput.ReadLine());
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("❌ Sem licença: ana@exemplo.com", Login(form, "ana@exemplo.com", "segredo"));
            }
        }
        finally
        {
            // The proxy is restored in finally because it is process-wide, and the server is
            // killed even when an assertion fails.
            WebRequest.DefaultWebProxy = proxy;
            server.Kill();
        }
    }

    [Fact]
    public void FailedConnectionShowsTheError()
    {
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        try
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.StartsWith("Erro: ", Login(form, "ana@exemplo.com", "segredo"));
            }
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
        }
    }

    [Fact]
    public void HintsClearOnFocusAndComeBackWhenLeftEmpty()
    {
        using (var form = new Form1())
        {
            form.Show();
            var txtEmail = Field<TextBox>(form, "txtEmail");
            var txtSenha = Field<TextBox>(form, "txtSenha");
            txtSenha.Focus();
            Assert.Equal("", txtSenha.Text);
            // Focusing the password box clears its hint and masks input. Focusing the email box
            // then restores the empty password box's hint unmasked.
            Assert.Equal('●', txtSenha.PasswordChar);
            txtEmail.Focus();
            Assert.Equal("Senha", txtSenha.Text);
            Assert.Equal('\0', txtSenha.PasswordChar);
            Assert.Equal("", txtEmail.Text);
        }
    }

    [Fact]
    public void SavedCredentialsFillTheFieldsOnLoad()
    {
        string credPath = Path.Combine(Application.LocalUserAppDataPath, "credenciais.txt");
        File.WriteAllText(credPath, "ana@exemplo.com\nsegredo");
        try
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("ana@exemplo.com", Field<TextBox>(form, "txtEmail").Text);
                Assert.Equal("segredo", Field<TextBox>(form, "txtSenha").Text);
                Assert.Equal('●', Field<TextBox>(form, "txtSenha").PasswordChar);
            }
        }
        finally
        {
            File.Delete(credPath);
        }
    }

    [Fact]
    public void SplashOpensTheMainWindow()
    {
        var splash = new FrmSplash();
        splash.Show();
        // The splash closes only from its timer tick, which fires while messages are pumped here.
        Pump(() => splash.IsDisposed);
        Assert.True(splash.IsDisposed);
        Assert.True(LordaNia.My.MyProject.Forms.FrmMain.Visible);
    }
}
