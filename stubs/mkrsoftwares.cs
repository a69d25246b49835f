// Stand-in for the mkrsoftwares licence library and its licence server, which can't be had here.
// Get_Data_Key works out this machine's key from the machine and asks the server for its licence;
// the server always refuses, so Get_Data gives the refusal for "status" and empty text for the
// rest. No key or setting makes it accept.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace mkrsoftwares
{
    public class mkrsoftwares
    {
        private string key = "";
        private Dictionary<string, string> data = new Dictionary<string, string>();

        public void Get_Data_Key()
        {
            string machine = Environment.MachineName + "|" + Environment.UserName + "|" + Environment.ProcessorCount;
            using (SHA256 sha = SHA256.Create())
            {
                string hex = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(machine))).Replace("-", "");
                key = hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
            }
            // The licence server answers every key with a refusal.
            data = new Dictionary<string, string> { { "status", "Recusada: licença não liberada para esta chave." } };
        }

        public string Get_Data(string field)
        {
            return data.TryGetValue(field, out string value) ? value : "";
        }

        public string Get_Key()
        {
            return key;
        }
    }
}
