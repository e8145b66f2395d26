// Stand-in for the maker's ECM client library MIVITIX_ECM: signs in against an ECM server (or the
// server stand-in in this folder) over the plain-text HTTP protocol described in DESIGN.md.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace MIVITIX_ECM
{
    public enum EcmAuthType { Basic, Bearer, DefaultCredentials }

    public class EcmBasicAuthParams
    {
        public EcmBasicAuthParams(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; }

        public string Password { get; }
    }

    public class EcmOAuthParams
    {
        public EcmOAuthParams(string clientId)
        {
            ClientId = clientId;
        }

        public string ClientId { get; }
    }

    public class EcmParams
    {
        public EcmParams(string url)
        {
            Url = url;
        }

        public string Url { get; }

        public EcmAuthType AuthType { get; set; }

        public EcmBasicAuthParams BasicAuthParams { get; set; }

        public EcmOAuthParams OAuthParams { get; set; }
    }

    /// <summary>
    /// The user declined the browser sign-in (the server answered access_denied).
    /// </summary>
    public class AuthCancelledException : Exception
    {
        public AuthCancelledException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A signed-in session: the constructor signs in and throws with the server's reason when
    /// refused; Dispose releases the connection.
    /// </summary>
    public class Ecm : IDisposable
    {
        private readonly HttpClient _client;

        public Ecm(EcmParams ecmParams)
        {
            _client = new HttpClient { BaseAddress = new Uri(ecmParams.Url + "/") };
            _client.DefaultRequestHeaders.Authorization = CreateAuthorization(ecmParams);
            Answer(_client.GetAsync("session"));
        }

        public static async Task<EcmAuthType> GetPreferredAuthType(string url)
        {
            using (var client = new HttpClient())
            {
                string name = await client.GetStringAsync(url + "/auth/preferred");
                return (EcmAuthType)Enum.Parse(typeof(EcmAuthType), name.Trim());
            }
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        private AuthenticationHeaderValue CreateAuthorization(EcmParams ecmParams)
        {
            switch (ecmParams.AuthType)
            {
                case EcmAuthType.Basic:
                    EcmBasicAuthParams basic = ecmParams.BasicAuthParams;
                    return new AuthenticationHeaderValue("Basic", Base64($"{basic.Username}:{basic.Password}"));
                case EcmAuthType.Bearer:
                    // stand-in for the browser sign-in: the server hands out a token for the client id
                    var form = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("client_id", ecmParams.OAuthParams.ClientId)
                    });
                    return new AuthenticationHeaderValue("Bearer", Answer(_client.PostAsync("oauth/token", form)));
                default:
                    // stand-in for a Windows ticket: the name of the current user
                    return new AuthenticationHeaderValue("Negotiate", Base64(Environment.UserName));
            }
        }

        private static string Answer(Task<HttpResponseMessage> request)
        {
            using (HttpResponseMessage response = request.GetAwaiter().GetResult())
            {
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (response.IsSuccessStatusCode)
                {
                    return text;
                }

                if (text == "access_denied")
                {
                    throw new AuthCancelledException("The sign-in was declined");
                }

                throw new UnauthorizedAccessException(text);
            }
        }

        private static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
    }
}
