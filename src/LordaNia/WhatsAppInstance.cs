using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Diagnostics;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Web;
namespace LordaNia
{
    public class WhatsAppInstance : WebView2
    {
        public WhatsAppInstance()
        {
        }

        public async void Initiate()
        {
            try
            {
                InitializeLifetimeService();
            }
            catch(Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
            CoreWebView2Environment obj = null;
            try
            {
                obj = await CoreWebView2Environment.CreateAsync(null, Conversions.ToString(Operators.ConcatenateObject(ClsSpecialDirectories.GetProfiles(), Name)), null);
            }
            catch(Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Interaction.MsgBox(exception1.Message, MsgBoxStyle.Critical, ModuleConfig.ApplicationTitle);
                ProjectData.ClearProjectError();
                return;
            }
            EnsureCoreWebView2Async(obj);
            Source = new Uri("https://web.whatsapp.com");
        }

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
            VariableText = VariableText.Replace("[[randomtag]]", "#" + Conversions.ToString(Conversion.Int(VBMath.Rnd() * 1E+06F) + 1E+06F));
            VariableText = ApplySpinText(VariableText);
            return VariableText;
        }



        private string ApplySpinText(string Text)
        {
            string result = Text;
            System.Collections.DictionaryEntry dictionaryEntry;
            List<System.Collections.DictionaryEntry> list = new List<System.Collections.DictionaryEntry>();
            result = result.Replace("{{", "||{{");
            result = result.Replace("}}", "}}||");
            string[] array = Strings.Split(result, "||");
            string[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                string Expression = array2[i];
                if (Expression.Trim().StartsWith("{{") & Expression.Trim().EndsWith("}}"))
                {
                    string text = Expression;
                    text = text.Replace("{{", "");
                    text = text.Replace("}}", "");
                    string[] source = text.Split('|');
                    if (source.Count<string>() > 0)
                    {
                        VBMath.Randomize();
                        int num = 0;
                        int num2 = 0;
                        do
                        {
                            num = (int)Conversion.Int(VBMath.Rnd() * source.Count<string>());
                            checked
                            {
                                num2++;
                            }
                        }
                        while (num2 <= 30);
                        dictionaryEntry = new System.Collections.DictionaryEntry(Expression, source[num]);
                        list.Add(dictionaryEntry);
                    }
                }
            }
            string Expression2 = Text;
            foreach (System.Collections.DictionaryEntry entry in list)
            {
                Expression2 = Expression2.Replace(Conversions.ToString(entry.Key), Conversions.ToString(entry.Value));
            }
            return Expression2;
        }

        private int GetDelay()
        {
            int number = Convert.ToInt32(Math.Round(Conversion.Val(Interaction.GetSetting(ModuleConfig.ApplicationTitle, "SendingConfig", "DelayStart", "0"))));
            int num = Convert.ToInt32(Math.Round(Conversion.Val(Interaction.GetSetting(ModuleConfig.ApplicationTitle, "SendingConfig", "DelayEnd", "2"))));
            VBMath.Randomize();
            int num2 = 10;
            if (num > 0)
            {
                num2 = Convert.ToInt32(Math.Round(checked((number + Conversion.Int(VBMath.Rnd() * (num - number))) * 1000.0f)));
            }
            else
            {
                num2 = 100;
            }
            if (num2 == 0)
            {
                num2 = 100;
            }
            return num2;
        }

        public void SendMessage(string WhatsAppAccount, string Message, bool IsSafe, string Buttons = "")
        {
            Debug.WriteLine(Buttons);
            if (ModuleConfig.IsDemoMode)
            {
                Message = Message + "\r\n" + ModuleConfig.DemoMessage;
            }
            try
            {
                string s = "function sendMsg(id,message,isSafe){\r\n                                    var sendResult = {};\r\n                                    sendResult.id=id;\r\n                                    sendResult.message=message;  \r\n                                    sendResult.sentStatus=false;\r\n                                    sendResult.result={}\r\n\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e!==undefined){\r\n                                                 WAPI.sendMessage(id,message).then((e)=>{\r\n                                                    sendResult.sentStatus=true;\r\n                                                    sendResult.result=e\r\n                                                    window.chrome.webview.postMessage(sendResult);\r\n                                                })\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                window.chrome.webview.postMessage(sendResult);\r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                        WAPI.sendMessage(id,message).then((e)=>{\r\n                                            sendResult.sentStatus=!e.erro;\r\n                                            sendResult.result=e;\r\n                                            window.chrome.webview.postMessage(sendResult)});\r\n                                    }\r\n                                };  sendMsg('{id}','{message}',{isSafe});";
                string str2 = "function sendMsg(id,message,isSafe){\r\n                                    var sendResult = {};\r\n                                    sendResult.id=id;\r\n                                    sendResult.message=message;  \r\n                                    sendResult.sentStatus=false;\r\n                                    sendResult.result={}\r\n\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e!==undefined){\r\n                                                 WAPI.sendButtons(id,message," + Buttons + ").then((e)=>{\r\n                                                    sendResult.sentStatus=true;\r\n                                                    sendResult.result=e\r\n                                                    window.chrome.webview.postMessage(sendResult);\r\n                                                })\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                window.chrome.webview.postMessage(sendResult);\r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                        WAPI.sendButtons(id,message," + Buttons + ").then((e)=>{\r\n                                            sendResult.sentStatus=!e.erro;\r\n                                            sendResult.result=e;\r\n                                            window.chrome.webview.postMessage(sendResult)});\r\n                                    }\r\n                                };  sendMsg('{id}','{message}',{isSafe});";
                string js = s;
                if (Operators.CompareString(Buttons, "", false) != 0)
                {
                    js = str2;
                }
                js = js.Replace("{id}", WhatsAppAccount);
                js = js.Replace("{message}", WhatsappBulkSenderModule.SafeJavaScript(Message));
                js = js.Replace("{isSafe}", IsSafe.ToString().ToLower());
                BeginInvoke(new ScriptCallback(delegate
                {
                    ExecuteScriptAsync(js);
                }));
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Interaction.MsgBox(exception.Message, MsgBoxStyle.Critical, ModuleConfig.ApplicationTitle);
                ProjectData.ClearProjectError();
            }
        }

        public void SendCatalog(string Number)
        {
            SendFile(Number, AttachmentModule.ReturnedCatalogFileName, "", true);
        }
        public void SendFile(string WhatsAppAccount, string File, string Caption, bool IsSafe)
        {
            if (ModuleConfig.IsDemoMode)
            {
                Caption = Caption + "\r\n" + ModuleConfig.DemoMessage;
            }
            try
            {
                ClsBase64 clsBase = new ClsBase64();
                string base64Text = clsBase.ConvertFileToBase64(File);
                string name = Path.GetFileName(File);
                if (name.ToLower().EndsWith(".ogg"))
                {
                    string s = "function sendPTT(base64,id,isSafe){\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e){\r\n                                                 WAPI.sendPtt(base64,id)\r\n\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                \r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                         WAPI.sendPtt(base64,id)\r\n                                    }\r\n                                };  sendPTT('{base64}','{id}',{isSafe});";
                    s = s.Replace("{base64}", base64Text);
                    s = s.Replace("{id}", WhatsAppAccount);
                    s = s.Replace("{caption}", WhatsappBulkSenderModule.SafeJavaScript(Caption));
                    s = s.Replace("{filename}", HttpUtility.JavaScriptStringEncode(name));
                    s = s.Replace("{isSafe}", IsSafe.ToString().ToLower());
                    string textValue = s;
                    BeginInvoke(new ScriptCallback(delegate
                    {
                        ExecuteScriptAsync(textValue);
                    }));
                }
                else
                {
                    string s = "function sendFile(base64,id,filename,caption,isSafe){\r\n                                    if (isSafe==true){\r\n                                         WAPI.getchatId(id).then(e=>{ \r\n                                            console.log(e);\r\n                                            if(e){\r\n                                                 WAPI.sendImage(base64,id,filename,caption)\r\n\r\n                                            }else{\r\n                                                console.log('error');\r\n                                                \r\n                                            }\r\n                                        })\r\n\r\n                                    }else{\r\n                                         WAPI.sendImage(base64,id,filename,caption)\r\n                                    }\r\n                                };  sendFile('{base64}','{id}','{filename}','{caption}',{isSafe});";
                    s = s.Replace("{base64}", base64Text);
                    s = s.Replace("{id}", WhatsAppAccount);
                    s = s.Replace("{caption}", WhatsappBulkSenderModule.SafeJavaScript(Caption));
                    s = s.Replace("{filename}", HttpUtility.JavaScriptStringEncode(name));
                    s = s.Replace("{isSafe}", IsSafe.ToString().ToLower());
                    string textValue = s;
                    BeginInvoke(new ScriptCallback(delegate
                    {
                        ExecuteScriptAsync(textValue);
                    }));
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Interaction.MsgBox(exception.Message, MsgBoxStyle.Critical, ModuleConfig.ApplicationTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}

internal delegate void ScriptCallback();
