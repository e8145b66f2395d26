// Stand-in for the ECM server: a small HttpListener program that speaks the plain-text protocol
// described in DESIGN.md and prints one line for each sign-in it accepts or refuses.
// Command line: prefix preferred-type users client-ids, for example
//   http://127.0.0.1:8080/ Basic alice:secret,root:x client-1,client-2
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace EcmServerStub
{
    public class EcmServer
    {
        private readonly string _preferred;
        private readonly Dictionary<string, string> _users;
        private readonly HashSet<string> _clientIds;
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

        private EcmServer(string[] args)
        {
            _preferred = args[1];
            _users = args[2].Split(',').Select(u => u.Split(new[] { ':' }, 2)).ToDictionary(u => u[0], u => u[1]);
            _clientIds = new HashSet<string>(args[3].Split(','));
        }

        public static void Main(string[] args)
        {
            var server = new EcmServer(args);
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine($"ECM server stand-in listening on {args[0]}");
            while (true)
            {
                server.Serve(listener.GetContext());
            }
        }

        private void Serve(HttpListenerContext context)
        {
            int status = 200;
            string answer;
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            try
            {
                if (path.EndsWith("/auth/preferred"))
                {
                    answer = _preferred;
                }
                else if (path.EndsWith("/oauth/token"))
                {
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    string clientId = HttpUtility.ParseQueryString(body)["client_id"];
                    if (_clientIds.Contains(clientId))
                    {
                        answer = Guid.NewGuid().ToString("N");
                        _tokens[answer] = clientId;
                    }
                    else
                    {
                        status = 400;
                        answer = "access_denied";
                        Console.WriteLine($"refused Bearer: unknown client id '{clientId}'");
                    }
                }
                else if (path.EndsWith("/session"))
                {
                    string authorization = context.Request.Headers["Authorization"] ?? string.Empty;
                    string user = SignIn(authorization, out string reason);
                    string scheme = authorization.Split(' ')[0];
                    status = user == null ? 401 : 200;
                    answer = user ?? reason;
                    Console.WriteLine(user == null ? $"refused {scheme}: {reason}" : $"accepted {scheme}: {user}");
                }
                else
                {
                    status = 404;
                    answer = "not found";
                }
            }
            catch (FormatException ex)
            {
                status = 400;
                answer = ex.Message;
            }

            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Returns the signed-in user's name, or null with the reason for the refusal.
        /// </summary>
        private string SignIn(string authorization, out string reason)
        {
            string[] parts = authorization.Split(new[] { ' ' }, 2);
            string value = parts.Length > 1 ? parts[1] : string.Empty;
            switch (parts[0])
            {
                case "Basic":
                    string[] pair = Decode(value).Split(new[] { ':' }, 2);
                    reason = $"Wrong user name or password for '{pair[0]}'";
                    return pair.Length == 2 && _users.TryGetValue(pair[0], out string password) && password == pair[1]
                        ? pair[0]
                        : null;
                case "Bearer":
                    reason = "Unknown token";
                    return _tokens.TryGetValue(value, out string clientId) ? clientId : null;
                // The Negotiate value is read as a base64 user name and accepted if that name is
                // listed; the Negotiate scheme carries a Kerberos or NTLM token, which this stub
                // never checks.
                case "Negotiate":
                    string name = Decode(value);
                    reason = $"Unknown user '{name}'";
                    return _users.ContainsKey(name) ? name : null;
                default:
                    reason = "No credentials";
                    return null;
            }
        }

        private static string Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }
    }
}
