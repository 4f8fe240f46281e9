/*
 * Wraps one HttpClient per instance to exchange JSON with the API. The base address is host, then
 * namespace, then an optional extra segment. A bearer header is set once at construction when the
 * user is signed in, so an adapter created before sign-in sends no token. The raw verb methods
 * turn any exception into a null result. The generic forms pass that result through
 * FormatResponse, which reads the body and builds an AdapterResponse.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WelbeNia.Helpers;

namespace WelbeNia.Services
{
    public class Adapter
    {
        HttpClient Client { get; set; }

        public Adapter(string extraNamespace = "")
        {
            // The trailing slash matters because a relative segment resolved against a base not
            // ending in "/" replaces the base's last segment. With "mobile" the base ends in
            // "mobile/", so "devicetoken" is appended after it.
            extraNamespace = extraNamespace + "/";

            Client = new HttpClient
            {
                BaseAddress = new Uri(Settings.API_HOST + Settings.API_NAMESPACE + extraNamespace)
            };

            // The sign-in state is checked only here; a token set later is not picked up by this
            // instance.
            if (Settings.IsAuthenticated())
            {
                Client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Settings.AuthToken);
            }
        }
        
        public async Task<HttpResponseMessage> Get(string urlSegment)
        {
            // Non-success status codes come back as normal responses. Only exceptions such as
            // network failures become null, so callers must null-check before reading.
            try
            {
                return await Client.GetAsync(urlSegment);
            }
            catch
            {
                return null;
            }
        }

        public async Task<AdapterResponse<T>> Get<T>(string urlSegment)
        {
            var response = await Get(urlSegment);
            return await this.FormatResponse<T>(response);
        }

        public async Task<AdapterResponse<T>> Post<T>(string urlSegment, object body)
        {
            var response = await Post(urlSegment, body);
            return await this.FormatResponse<T>(response);
        }

        public async Task<HttpResponseMessage> Post(string urlSegment, object body )
        {
            // Serialization runs outside the try, so an exception from it reaches the caller
            // instead of becoming null.
            var serializedBody = JsonConvert.SerializeObject(body);
            StringContent content = new StringContent(serializedBody, Encoding.UTF8, "application/json");

            try
            {
                return await Client.PostAsync(urlSegment, content);
            }
            catch
            {
                return null; // Return null if the request failed.
            }
        }

        public async Task<AdapterResponse<T>> Put<T>(string urlSegment, object body)
        {
            var response = await Put(urlSegment, body);
            return await this.FormatResponse<T>(response);
        }

        public async Task<HttpResponseMessage> Put(string urlSegment, object body)
        {
            var serializedBody = JsonConvert.SerializeObject(body);
            StringContent content = new StringContent(serializedBody, Encoding.UTF8, "application/json");

            try
            {
                return await Client.PutAsync(urlSegment, content);
            }
            catch
            {
                return null; // Return null if the request failed.
            }
        }

        /// <summary>
        /// A null response gives an AdapterResponse with no body, which marks the request as
        /// failed. Otherwise the whole body is read as text, whatever the status.
        /// </summary>
        public async Task<AdapterResponse<T>> FormatResponse<T>(HttpResponseMessage response)
        {
            string responseBody = null;

            if (response != null)
            {
                responseBody = await response.Content.ReadAsStringAsync();
            }

            return new AdapterResponse<T>(response, responseBody);
        }

        /// <summary>
        /// Has no typed form. Callers check for null and read the status themselves.
        /// </summary>
        public async Task<HttpResponseMessage> Delete(string urlSegment)
        {
            try
            {
                return await Client.DeleteAsync(urlSegment);
            }
            catch
            {
                return null;
            }
        }
    }
}
