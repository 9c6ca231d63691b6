/*
 * Sends GET and POST requests to the game's local HTTPS Replay API at /replay/{endpoint} and
 * parses each reply as a JSON object. Get(endpoint) and Post use the shared Port field.
 * Get(endpoint, port) lets a caller probe a given port, such as DefaultPort. Initialize sets
 * process-wide ServicePointManager options that apply to requests created after it runs. Connected
 * is a shared flag that callers check before talking to the game.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CreatorSuiteAPI.ReplayAPI
{
    /// <summary>
    /// The game's Replay API on this machine. A failed request gives null and never throws.
    /// </summary>
    public static class REST
    {
        public const string Host = "127.0.0.1";
        public const int DefaultPort = 2999;
        /// <summary>
        /// This value is used for both Timeout and ReadWriteTimeout, so a stalled request can block
        /// its caller for about two seconds in each phase.
        /// </summary>
        private const int TimeoutMs = 2000;

        public static int Port = DefaultPort;
        public static bool Connected;

        public static void Initialize()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The playback loop, the game search and the UI each talk to the game at once.
            ServicePointManager.DefaultConnectionLimit = 8;
            // The game serves a self-signed certificate.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
        }

        public static JObject Get(string endpoint, int port)
        {
            return Send("GET", endpoint, null, port);
        }

        public static JObject Get(string endpoint)
        {
            return Send("GET", endpoint, null, Port);
        }

        public static JObject Post(string endpoint, object body)
        {
            return Send("POST", endpoint, JsonConvert.SerializeObject(body), Port);
        }

        /// <summary>
        /// Any exception ends in null. That includes an HTTP error status, a timeout, or a reply
        /// that is not a JSON object.
        /// </summary>
        private static JObject Send(string method, string endpoint, string body, int port)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create($"https://{Host}:{port}/replay/{endpoint}");
                request.Method = method;
                request.Timeout = TimeoutMs;
                request.ReadWriteTimeout = TimeoutMs;
                if (body != null)
                {
                    var bytes = Encoding.UTF8.GetBytes(body);
                    request.ContentType = "application/json";
                    // This is a byte count, not a character count: a non-ASCII character takes
                    // several bytes in UTF-8.
                    request.ContentLength = bytes.Length;
                    using (var stream = request.GetRequestStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return JObject.Parse(reader.ReadToEnd());
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
