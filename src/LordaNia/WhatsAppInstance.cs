/*
 * A WebView2 control that opens WhatsApp Web in its own browser profile and sends messages and
 * files by running script that calls a WAPI object inside the page. Initiate must run before any
 * send. Each send fills a script template by plain text replacement and then queues it on the UI
 * thread with BeginInvoke, returning before the page has done anything. Text sends report back
 * through postMessage with an object holding id, message, sentStatus and result; file sends report
 * nothing. The class also holds helpers for template variables, spin text and a random delay read
 * from saved settings.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Diagnostics;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
namespace LordaNia
{
    public class WhatsAppInstance : WebView2
    {
        public WhatsAppInstance()
        {
        }

        /// <summary>
        /// The user data folder is the profiles folder plus the control's Name, so each name gets
        /// its own folder and keeps its own WhatsApp login.
        /// </summary>
        public async void Initiate()
        {
            try
            {
                // Any exception from this call is swallowed, so it never stops startup.
                InitializeLifetimeService();
            }
            catch
            {
            }
            CoreWebView2Environment environment = null;
            try
            {
                environment = await CoreWebView2Environment.CreateAsync(null, ClsSpecialDirectories.GetProfiles() + Name, null);
            }
            catch (Exception exception)
            {
                // If the environment can't be made, the error is shown and the method returns
                // before navigating, leaving the control blank.
                Interaction.MsgBox(exception.Message, MsgBoxStyle.Critical, ModuleConfig.ApplicationTitle);
                return;
            }
            EnsureCoreWebView2Async(environment);
            // The tests expect this navigation, and the profile folder to exist, once the form has
            // been shown.
            Source = new Uri("https://web.whatsapp.com");
        }

        /// <summary>
        /// Replaces each placeholder in a fixed order using case-sensitive Replace, so
        /// "[[FullName]]" is left untouched; arguments left at their "" default simply remove their
        /// placeholder. The variables are filled in before spinning, so a placeholder inside a spin
        /// choice has already been replaced.
        /// </summary>
        private string ApplyVariables(string VariableText, string fullName = "", string FirstName = "", string LastName = "", string Var1 = "", string Var2 = "", string Var3 = "", string Var4 = "", string Var5 = "")
        {
            VariableText = VariableText.Replace("[[fullname]]", fullName);
            VariableText = VariableText.Replace("[[firstname]]", FirstName);
            VariableText = VariableText.Replace("[[lastname]]", LastName);
            VariableText = VariableText.Replace("[[VAR1]]", Var1);
            VariableText = VariableText.Replace("[[VAR2]]", Var2);
            VariableText = VariableText.Replace("[[VAR3]]", Var3);
            VariableText = VariableText.Replace("[[VAR4]]", Var4);
            VariableText = VariableText.Replace("[[VAR5]]", Var5);
            // Int(Rnd * 1e6) is 0 to 999999, and adding 1e6 gives a number from 1000000 to
            // 1999999; for example, Rnd 0.25 gives 250000 + 1000000, written as "#1250000".
            VariableText = VariableText.Replace("[[randomtag]]", "#" + Conversions.ToString(Conversion.Int(VBMath.Rnd() * 1E+06F) + 1E+06F));
            VariableText = ApplySpinText(VariableText);
            return VariableText;
        }



        /// <summary>
        /// Picks one choice from every {{a|b|c}} group. The text is first marked with "||" at each
        /// group boundary, so splitting on "||" puts every group in a part of its own. For each
        /// part whose trimmed text starts with "{{" and ends with "}}", the braces are dropped and
        /// the rest is split on '|'. The raw part and the chosen text are recorded as a pair, and
        /// each pair is then replaced in the untouched input. For example, "Hi {{a|b}}!" splits
        /// into "Hi ", "{{a|b}}" and "!", and can become "Hi b!".
        /// </summary>
        private string ApplySpinText(string Text)
        {
            string result = Text;
            List<DictionaryEntry> spins = new List<DictionaryEntry>();
            result = result.Replace("{{", "||{{");
            result = result.Replace("}}", "}}||");
            string[] parts = Strings.Split(result, "||");
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (part.Trim().StartsWith("{{") & part.Trim().EndsWith("}}"))
                {
                    string text = part;
                    text = text.Replace("{{", "");
                    text = text.Replace("}}", "");
                    string[] choices = text.Split('|');
                    if (choices.Length > 0)
                    {
                        VBMath.Randomize();
                        int choice = 0;
                        int tries = 0;
                        do
                        {
                            choice = (int)Conversion.Int(VBMath.Rnd() * choices.Length);
                            tries++;
                        }
                        while (tries <= 30);
                        spins.Add(new DictionaryEntry(part, choices[choice]));
                    }
                }
            }
            // Replace changes every occurrence, so two identical groups both get the choice made
            // for the first one; the later pair then finds nothing to replace.
            string spun = Text;
            foreach (DictionaryEntry entry in spins)
            {
                spun = spun.Replace((string)entry.Key, (string)entry.Value);
            }
            return spun;
        }

        /// <summary>
        /// Returns a wait in milliseconds built from the DelayStart and DelayEnd settings, in whole
        /// seconds, read through Interaction.GetSetting with defaults 0 and 2. The result covers
        /// whole seconds from DelayStart up to DelayEnd minus one: with 3 and 5, Rnd 0.7 gives
        /// Int(1.4) = 1, so (3 + 1) * 1000 = 4000. With the defaults it is 0 or 1000, and the 0
        /// becomes 100.
        /// </summary>
        private int GetDelay()
        {
            int delayStart = Convert.ToInt32(Math.Round(Conversion.Val(Interaction.GetSetting(ModuleConfig.ApplicationTitle, "SendingConfig", "DelayStart", "0"))));
            int delayEnd = Convert.ToInt32(Math.Round(Conversion.Val(Interaction.GetSetting(ModuleConfig.ApplicationTitle, "SendingConfig", "DelayEnd", "2"))));
            VBMath.Randomize();
            int delay;
            // A DelayEnd of zero or below skips the random draw entirely and gives 100 ms.
            if (delayEnd > 0)
            {
                delay = Convert.ToInt32(Math.Round((delayStart + Conversion.Int(VBMath.Rnd() * (delayEnd - delayStart))) * 1000.0f));
            }
            else
            {
                delay = 100;
            }
            // A computed zero is raised to 100, so this method never returns 0.
            if (delay == 0)
            {
                delay = 100;
            }
            return delay;
        }

        /// <summary>
        /// Adds the demo note in demo mode, then picks the sendButtons template when Buttons is not
        /// empty. Buttons is spliced in as raw script text and becomes the third argument.
        /// </summary>
        public void SendMessage(string WhatsAppAccount, string Message, bool IsSafe, string Buttons = "")
        {
            Debug.WriteLine(Buttons);
            if (ModuleConfig.IsDemoMode)
            {
                Message = Message + "\r\n" + ModuleConfig.DemoMessage;
            }
            try
            {
                // In safe mode the page calls getchatId first and sends only when that result is
                // defined; otherwise it posts sendResult with sentStatus false. In unsafe mode it
                // sends at once and sets sentStatus to the opposite of the reply's erro field.
                string messageScript = "function sendMsg(id,message,isSafe){\r\n                                    var sendResult = {};\r\n                                    sendResult.id=id;\r\n                                    sendResult.message=message;  \r\n                                    sendResult.sentStatus=false;\r\n                                    sendResult.result={}\r\n\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e!==undefined){\r\n                                                 WAPI.sendMessage(id,message).then((e)=>{\r\n                                                    sendResult.sentStatus=true;\r\n                                                    sendResult.result=e\r\n                                                    window.chrome.webview.postMessage(sendResult);\r\n                                                })\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                window.chrome.webview.postMessage(sendResult);\r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                        WAPI.sendMessage(id,message).then((e)=>{\r\n                                            sendResult.sentStatus=!e.erro;\r\n                                            sendResult.result=e;\r\n                                            window.chrome.webview.postMessage(sendResult)});\r\n                                    }\r\n                                };  sendMsg('{id}','{message}',{isSafe});";
                string buttonsScript = "function sendMsg(id,message,isSafe){\r\n                                    var sendResult = {};\r\n                                    sendResult.id=id;\r\n                                    sendResult.message=message;  \r\n                                    sendResult.sentStatus=false;\r\n                                    sendResult.result={}\r\n\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e!==undefined){\r\n                                                 WAPI.sendButtons(id,message," + Buttons + ").then((e)=>{\r\n                                                    sendResult.sentStatus=true;\r\n                                                    sendResult.result=e\r\n                                                    window.chrome.webview.postMessage(sendResult);\r\n                                                })\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                window.chrome.webview.postMessage(sendResult);\r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                        WAPI.sendButtons(id,message," + Buttons + ").then((e)=>{\r\n                                            sendResult.sentStatus=!e.erro;\r\n                                            sendResult.result=e;\r\n                                            window.chrome.webview.postMessage(sendResult)});\r\n                                    }\r\n                                };  sendMsg('{id}','{message}',{isSafe});";
                string js = messageScript;
                if (!string.IsNullOrEmpty(Buttons))
                {
                    js = buttonsScript;
                }
                js = js.Replace("{id}", WhatsAppAccount);
                js = js.Replace("{message}", WhatsappBulkSenderModule.SafeJavaScript(Message));
                // bool.ToString gives "True" or "False", so ToLower is needed to get the script
                // literals true and false.
                js = js.Replace("{isSafe}", IsSafe.ToString().ToLower());
                // BeginInvoke needs the control's handle to exist and runs the script later on the
                // UI thread, so this method can be called from other threads.
                BeginInvoke(new MethodInvoker(delegate
                {
                    ExecuteScriptAsync(js);
                }));
            }
            catch (Exception exception)
            {
                Interaction.MsgBox(exception.Message, MsgBoxStyle.Critical, ModuleConfig.ApplicationTitle);
            }
        }

        /// <summary>
        /// Always runs in safe mode with an empty caption; in demo mode the note still becomes the
        /// caption.
        /// </summary>
        public void SendCatalog(string Number)
        {
            SendFile(Number, AttachmentModule.ReturnedCatalogFileName, "", true);
        }
        /// <summary>
        /// Reads the whole file as base64, which the tests show as a data URI with a MIME type
        /// taken from the extension. A name ending in ".ogg", in any letter case, is sent as a
        /// voice note through sendPtt, which takes no caption or file name. Any other file goes
        /// through sendImage with its name and caption. Neither script posts a result back.
        /// </summary>
        public void SendFile(string WhatsAppAccount, string File, string Caption, bool IsSafe)
        {
            if (ModuleConfig.IsDemoMode)
            {
                Caption = Caption + "\r\n" + ModuleConfig.DemoMessage;
            }
            try
            {
                string base64Text = new ClsBase64().ConvertFileToBase64(File);
                string name = Path.GetFileName(File);
                if (name.ToLower().EndsWith(".ogg"))
                {
                    string script = "function sendPTT(base64,id,isSafe){\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e){\r\n                                                 WAPI.sendPtt(base64,id)\r\n\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                \r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                         WAPI.sendPtt(base64,id)\r\n                                    }\r\n                                };  sendPTT('{base64}','{id}',{isSafe});";
                    script = script.Replace("{base64}", base64Text);
                    script = script.Replace("{id}", WhatsAppAccount);
                    script = script.Replace("{caption}", WhatsappBulkSenderModule.SafeJavaScript(Caption));
                    script = script.Replace("{filename}", HttpUtility.JavaScriptStringEncode(name));
                    script = script.Replace("{isSafe}", IsSafe.ToString().ToLower());
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        ExecuteScriptAsync(script);
                    }));
                }
                else
                {
                    string script = "function sendFile(base64,id,filename,caption,isSafe){\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e){\r\n                                                 WAPI.sendImage(base64,id,filename,caption)\r\n\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                \r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                         WAPI.sendImage(base64,id,filename,caption)\r\n                                    }\r\n                                };  sendFile('{base64}','{id}','{filename}','{caption}',{isSafe});";
                    script = script.Replace("{base64}", base64Text);
                    script = script.Replace("{id}", WhatsAppAccount);
                    script = script.Replace("{caption}", WhatsappBulkSenderModule.SafeJavaScript(Caption));
                    script = script.Replace("{filename}", HttpUtility.JavaScriptStringEncode(name));
                    script = script.Replace("{isSafe}", IsSafe.ToString().ToLower());
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        ExecuteScriptAsync(script);
                    }));
                }
            }
            catch (Exception exception)
            {
                // Any failure, such as an unreadable file, is shown in a message box and nothing
                // is sent.
                Interaction.MsgBox(exception.Message, MsgBoxStyle.Critical, ModuleConfig.ApplicationTitle);
            }
        }
    }
}
