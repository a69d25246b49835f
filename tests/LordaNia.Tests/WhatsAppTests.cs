/*
 * xUnit tests that show FrmMain and check the exact script text sent to the page. Each test
 * captures console output, which records every navigation and script run, and pumps messages until
 * a marker line appears. The expected texts assume demo mode is on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LordaNia;
using Xunit;

public class WhatsAppTests
{
    /// <summary>
    /// The demo note as it appears inside the escaped script, where the line break shows as the
    /// literal characters \r\n.
    /// </summary>
    private static readonly string Demo = "\\r\\n" + ModuleConfig.DemoMessage;

    // What the page was asked to do while act ran, as the WebView2 stand-in writes it.
    private static string PageOutput(Action act, string until = "WebView2 script")
    {
        // The console is restored in finally, so a failing act or a failed wait does not leave
        // output captured for later tests.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            act();
            // Keeps pumping messages until the marker shows up, because the scripts run later
            // through BeginInvoke.
            LoginTests.Pump(() => output.ToString().Contains(until));
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Showing the form creates its handle and raises Load, which starts Initiate and lets
    /// BeginInvoke work.
    /// </summary>
    private static FrmMain ShownMain()
    {
        var main = new FrmMain();
        main.Show();
        return main;
    }

    /// <summary>
    /// Uses fixed names in the temp folder, so each run overwrites the same files.
    /// </summary>
    private static string TempFile(string name, string content)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        File.WriteAllText(path, content);
        return path;
    }

    [Fact]
    public void InitiateMakesTheProfileAndOpensWhatsAppWeb()
    {
        // The profile folder is deleted first, so the assertion below proves that Initiate creates
        // it.
        string profile = ClsSpecialDirectories.GetProfiles() + "Waintance1";
        if (Directory.Exists(profile))
            Directory.Delete(profile, true);

        string output = PageOutput(() => ShownMain(), "WebView2 navigate");

        Assert.Contains("WebView2 navigate: https://web.whatsapp.com/", output);
        Assert.True(Directory.Exists(profile));
    }

    [Fact]
    public void SendMessageSendsTheSafeTextWithTheDemoNote()
    {
        FrmMain main = ShownMain();
        main.txtNumero.Text = "5511999990000";
        main.txtMensagem.Text = "Olá 'mundo'\r\nfim";

        string output = PageOutput(() => main.btnEnviar.PerformClick());
        Assert.Contains("WAPI.sendMessage(id,message)", output);
        Assert.Contains("sendMsg('5511999990000@c.us','Olá \\u0027mundo\\u0027\\r\\nfim" + Demo + "',true);", output);

        // A non-empty Buttons string switches to sendButtons, and its text appears in the script
        // exactly as it was given.
        output = PageOutput(() => main.whatsApp.SendMessage("5511999990000@c.us", "oi", false, "[{id:1,text:'Sim'}]"));
        Assert.Contains("WAPI.sendButtons(id,message,[{id:1,text:'Sim'}])", output);
        Assert.DoesNotContain("WAPI.sendMessage(", output);
        Assert.Contains("sendMsg('5511999990000@c.us','oi" + Demo + "',false);", output);
    }

    [Fact]
    public void SendFileSendsVoiceNotesAndOtherFiles()
    {
        FrmMain main = ShownMain();

        string output = PageOutput(() => main.whatsApp.SendFile("5511@c.us", TempFile("nota.ogg", "OggS"), "legenda", true));
        Assert.Contains("WAPI.sendPtt(base64,id)", output);
        // The .ogg file goes to sendPtt with no caption or file name.
        Assert.Contains("sendPTT('data:audio/ogg;base64,T2dnUw==','5511@c.us',true);", output);

        output = PageOutput(() => main.whatsApp.SendFile("5511@c.us", TempFile("foto's.png", "PNG"), "legenda", false));
        Assert.Contains("WAPI.sendImage(base64,id,filename,caption)", output);
        // The apostrophe in the file name is encoded, and the demo note is appended to the
        // caption.
        Assert.Contains("sendFile('data:image/png;base64,UE5H','5511@c.us','foto\\u0027s.png','legenda" + Demo + "',false);", output);
    }

    [Fact]
    public void SendCatalogSendsTheCatalogFile()
    {
        FrmMain main = ShownMain();
        // Set before the call because SendCatalog reads only this static field.
        AttachmentModule.ReturnedCatalogFileName = TempFile("catalogo.pdf", "PDF");

        string output = PageOutput(() => main.whatsApp.SendCatalog("5511@c.us"));

        Assert.Contains("sendFile('data:application/pdf;base64,UERG','5511@c.us','catalogo.pdf',", output);
    }
}
