/*
 * Holds the shared application title and demo note. It also has small helpers for escaping text
 * for JavaScript, for a per-user Profiles folder that is made when asked for, and for turning a
 * file into a base64 data URI.
 */
using System;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace LordaNia
{
    internal static class ModuleConfig
    {
        public static string ApplicationTitle = "LordaNia";
        public static string DemoMessage = "Mensagem enviada pela versão de demonstração do LordaNia.";
        // Trial limit: the demo note goes with every message and caption.
        public static readonly bool IsDemoMode = true;
    }

    internal static class WhatsappBulkSenderModule
    {
        public static string SafeJavaScript(string Text)
        {
            // The result has quotes, backslashes and control characters escaped but no surrounding
            // quotes, so callers must put it inside a quoted literal.
            return HttpUtility.JavaScriptStringEncode(Text);
        }
    }

    internal static class ClsSpecialDirectories
    {
        public static string GetProfiles()
        {
            // The trailing separator lets callers append a profile name directly. CreateDirectory
            // does nothing when the folder already exists.
            string profiles = Path.Combine(Application.LocalUserAppDataPath, "Profiles") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(profiles);
            return profiles;
        }
    }

    internal class ClsBase64
    {
        public string ConvertFileToBase64(string FileName)
        {
            return "data:" + MimeMapping.GetMimeMapping(FileName) + ";base64," + Convert.ToBase64String(File.ReadAllBytes(FileName));
        }
    }
}
