using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace IxreNo
{
    /// <summary>
    /// The MC1's REST interface: a command topic such as "in/pico/command" is POSTed with its JSON
    /// body to http://{host}:{port}/in/pico/command. Credentials given to Open go with every
    /// request as basic authentication. HTTP keeps no connection, so the client counts as open
    /// until Close.
    /// </summary>
    class MC1HttpClient : IRemoteConnection
    {
        string host;
        int port;
        string username;
        string password;
        bool open = true;

        public MC1HttpClient(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        public bool Open(string username, string password)
        {
            this.username = username;
            this.password = password;
            open = true;
            return true;
        }

        public bool IsOpen()
        {
            return open;
        }

        public void Close()
        {
            open = false;
        }

        /// <summary>
        /// True when the MC1 answers with a success status; an unreachable host gives false.
        /// </summary>
        public bool Send(string topic, string message)
        {
            if (!open)
                return false;
            using (HttpClient client = new HttpClient())
            {
                if (!string.IsNullOrEmpty(username))
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password)));
                }
                var content = new StringContent(message, Encoding.UTF8, "application/json");
                try
                {
                    return client.PostAsync(string.Format("http://{0}:{1}/{2}", host, port, topic), content).Result.IsSuccessStatusCode;
                }
                catch (AggregateException)
                {
                    return false;
                }
            }
        }
    }
}
