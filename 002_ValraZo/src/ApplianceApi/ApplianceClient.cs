/*
 * Signs in to and out of the appliance over HTTP. SignInAsync posts the credentials as JSON and
 * keeps the response body as the session token. LogoutAsync sends that token in a header with a
 * DELETE to the same path and then clears it, so a sign-in has to come first.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ServiceStack.Text;

namespace Solterix.Appliance.Api
{
    /// <summary>The client's requests to the appliance: sign-in and logout of a session.</summary>
    public class ApplianceClient
    {
        private const string SessionPath = "api/session";
        private readonly HttpClient _http;

        public ApplianceClient(string applianceUrl)
        {
            // The factory's handler sends certificate errors through
            // HttpMessageHandlerFactory.CertificateValidationError. The appliance URL is the base
            // that the relative SessionPath resolves against.
            _http = new HttpClient(HttpMessageHandlerFactory.Create()) { BaseAddress = new Uri(applianceUrl) };
        }

        public Uri ApplianceUrl
        {
            get { return _http.BaseAddress; }
        }

        /// <summary>
        /// The whole response body of a successful sign-in, as plain text; null before sign-in and
        /// after logout.
        /// </summary>
        public string SessionToken { get; private set; }

        /// <summary>True with a new session; false when the appliance refuses the credentials.</summary>
        public async Task<bool> SignInAsync(string username, string password, string realm)
        {
            string json = JsonSerializer.SerializeToString(new SignInRequest { Username = username, Password = password, Realm = realm });
            using (HttpResponseMessage response = await _http.PostAsync(SessionPath, new StringContent(json, Encoding.UTF8, "application/json")).ConfigureAwait(false))
            {
                // Checked before EnsureSuccessStatusCode so that refused credentials return false.
                // Any other failing status throws HttpRequestException.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return false;
                }
                response.EnsureSuccessStatusCode();
                SessionToken = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return true;
            }
        }

        /// <summary>Ends the session at the appliance.</summary>
        public async Task LogoutAsync()
        {
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Delete, SessionPath))
            {
                request.Headers.Add("X-Session-Token", SessionToken);
                using (HttpResponseMessage response = await _http.SendAsync(request).ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();
                }
            }
            // Cleared only after a successful response; if the DELETE fails, the exception leaves
            // the token set.
            SessionToken = null;
        }

        /// <summary>
        /// Serialized by ServiceStack into a JSON object with Username, Password and Realm.
        /// </summary>
        internal class SignInRequest
        {
            public string Username { get; set; }

            public string Password { get; set; }

            public string Realm { get; set; }
        }
    }
}
