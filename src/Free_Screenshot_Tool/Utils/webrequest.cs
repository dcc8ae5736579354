/*
 * Sends a file under the configured form name to a user-set URL along with extra form values from
 * settings, then reads the JSON reply and returns the string under the configured response key.
 * Handler.SendFile and Handler.GetReply carry out the transfer. The result is a one-entry
 * dictionary holding that value or the exception message.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Free_Screenshot_Tool.Properties;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace Free_Screenshot_Tool.Utils
{
    public class webrequest
    {
        public Dictionary<bool, string> Upload(string filePath)
        {
            var result = new Dictionary<bool, string>();
            try
            {
                var address = Free_Screenshot_Tool.Properties.Settings.Default.webrequestURL;
                var formname = Free_Screenshot_Tool.Properties.Settings.Default.webrequestFormName;
                NameValueCollection values = new NameValueCollection();
                // Each line of webrequestParams is name^value, e.g. "key^abc" adds key=abc; lines
                // without '^' are skipped, and text after a second '^' is dropped.
                var parameters = Free_Screenshot_Tool.Properties.Settings.Default.webrequestParams.Split('\n');
                foreach (var param in parameters)
                {
                    var parts = param.Split('^');
                    if (parts.Length < 2)
                    {
                        continue;
                    }
                    values.Add(parts[0], parts[1]);
                }
                var response = (HttpWebResponse)Handler.SendFile(address, formname, File.Open(filePath, FileMode.Open, FileAccess.Read), values);
                var json = Handler.GetReply(response);
                // Takes one top-level property of the JSON reply, e.g. the key "url" on
                // {"url":"x"} gives "x", and a missing key yields a null link.
                result.Add(true, (string)JsonConvert.DeserializeObject<JObject>(json)[Free_Screenshot_Tool.Properties.Settings.Default.webrequestResponse]);
            }
            catch (Exception ex)
            {
                result.Add(false, ex.Message);
            }

            return result;
        }
    }
}
