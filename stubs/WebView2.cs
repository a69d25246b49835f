// Stand-in for the WebView2 browser control (package Microsoft.Web.WebView2), compiled only off
// Windows, where the real control can't run. It renders nothing: CreateAsync creates the user data
// folder and completes through the message loop, and setting Source or ExecuteScriptAsync writes
// what the page was asked to do to standard output. Only the members that WhatsAppInstance calls
// are here.
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2EnvironmentOptions
    {
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            Directory.CreateDirectory(userDataFolder);
            // As with the real control, the environment arrives through the calling thread's message loop.
            var created = new TaskCompletionSource<CoreWebView2Environment>();
            new WindowsFormsSynchronizationContext().Post(_ => created.SetResult(new CoreWebView2Environment()), null);
            return created.Task;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Uri source;

        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                Console.WriteLine("WebView2 navigate: " + value);
            }
        }

        public Task EnsureCoreWebView2Async(Core.CoreWebView2Environment environment = null)
        {
            return Task.CompletedTask;
        }

        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            Console.WriteLine("WebView2 script: " + javaScript);
            return Task.FromResult("null");
        }
    }
}
