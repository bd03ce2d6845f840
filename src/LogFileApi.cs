/*
 * Fetches device log files from a remote HTTP service. get_log_file_list posts the stored account
 * and admin credentials and returns the names found in the reply's "files" array. get_log_file
 * posts the same fields plus one of those names and returns the reply's "data" text. Each call
 * builds its own JSON body and HttpClient, blocks until the reply has been read, and turns an
 * unparsable reply into an empty result instead of an exception. The four identity values set in
 * the constructor are the only state the two calls share.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace IxreNo
{
    class LogFileApi
    {
        /// <summary>
        /// Base address; each request posts to ROOT followed by one of the two endpoint names
        /// below.
        /// </summary>
        private static string ROOT = "https://support.vendor.example/support/single_gen/";
        private const string GET_LIST = "get_log_file_list.php";
        private const string GET_FILE = "get_log_file.php";
        string customer_id;
        string client_id;
        string admin_password;
        string admin_username;
        public LogFileApi(string customer_id, string client_id, string admin_username, string admin_password)
        {
            this.customer_id = customer_id;
            this.client_id = client_id;
            this.admin_password = admin_password;
            this.admin_username = admin_username;
        }

        public List<string> get_log_file_list()
        {
            List<string> files = new List<string>();
            Dictionary<string, object> payload = new Dictionary<string, object>();
            Dictionary<string, object> credentials = new Dictionary<string, object>();
            credentials["password"] = admin_password;
            credentials["username"] = admin_username;
            // The customer id goes out under the top-level "username" key, while the admin login
            // sits in the nested "credentials" object, giving
            // {"username":customer_id,"client_id":...,"credentials":{"password":...,"username":...}}.
            payload["username"] = customer_id;
            payload["client_id"] = client_id;
            payload["credentials"] = credentials;
            var json = JsonConvert.SerializeObject(payload);
            var httpContent = new StringContent(json, Encoding.UTF8, "application/json");
            HttpClient client = new HttpClient();
            var postTask = client.PostAsync(ROOT + GET_LIST, httpContent);
            postTask.Wait(1000);
            var msg = postTask.Result;
            var readTask = msg.Content.ReadAsStringAsync();
            readTask.Wait();
            var json_file_names = readTask.Result;
            msg.Dispose();
            client.Dispose();
            // A reply that is not JSON, lacks "files" or holds a non-array there throws inside
            // this block and the catch swallows it, so for those replies the caller gets an empty
            // list rather than an exception.
            try
            {
                JObject response = JObject.Parse(json_file_names);
                JArray file_list = (JArray)response.SelectToken("files");
                for (int i = 0; i < file_list.Count; i++)
                {
                    files.Add(file_list[i].ToString());
                }
            }
            catch (Exception e)
            {

            }
            return files;
        }

        public string get_log_file(string file_name)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>();
            Dictionary<string, object> credentials = new Dictionary<string, object>();
            credentials["password"] = admin_password;
            credentials["username"] = admin_username;
            payload["username"] = customer_id;
            payload["client_id"] = client_id;
            // Same body as the list request plus the chosen file name, so a name returned by
            // get_log_file_list can be passed straight in.
            payload["file_name"] = file_name;
            payload["credentials"] = credentials;
            var json = JsonConvert.SerializeObject(payload);
            var httpContent = new StringContent(json, Encoding.UTF8, "application/json");
            HttpClient client = new HttpClient();
            var postTask = client.PostAsync(ROOT + GET_FILE, httpContent);
            postTask.Wait(1000);
            var msg = postTask.Result;
            var readTask = msg.Content.ReadAsStringAsync();
            readTask.Wait();
            var json_file_content = readTask.Result;
            msg.Dispose();
            client.Dispose();
            try
            {
                JObject response = JObject.Parse(json_file_content);
                // The C# literal "\\r" is the two characters backslash and r; each such pair in
                // the text becomes a real carriage return. If "data" is missing, SelectToken gives
                // null and ToString throws, which the catch below absorbs.
                string data = response.SelectToken("data").ToString().Replace("\\r", "\r");
                return data;
            }
            catch (Exception e)
            {

            }
            // Reached whenever parsing fails or "data" is absent, so an empty string stands both
            // for a failed fetch and for an empty file.
            return "";
        }
    }
}
