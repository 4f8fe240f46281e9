/*
 * Turns a raw HTTP response and its body text into a typed result. The body is deserialized to T
 * whatever the status, and on a non-success status it is also tried as an AdapterError. Parse
 * failures are swallowed, leaving ResponseObject at its default and the error list empty. A null
 * response sets RequestFailed instead.
 */
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace WelbeNia.Services
{
    public class AdapterResponse<T>
    {
        public HttpResponseMessage Response { get; }
        public T ResponseObject { get; }
        /// <summary>
        /// False when no response arrived, so callers need not null-check Response first.
        /// </summary>
        public bool IsSuccessStatusCode => Response != null && Response.IsSuccessStatusCode;
        public bool RequestFailed { get; }
        public List<AdapterError> ResponseError { get; set; } = new List<AdapterError>();

        public AdapterResponse(HttpResponseMessage response, string responseBody)
        {
            Response = response;

            if (response != null)
            {
                try
                {
                    // Also runs for error statuses, so an error body whose shape fits T can still
                    // fill ResponseObject.
                    ResponseObject = JsonConvert.DeserializeObject<T>(responseBody);
                }
                catch
                {
                    // Catch the Deserialization error page 
                }

                if (!response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseError = JsonConvert.DeserializeObject<AdapterError>(responseBody);

                        if (responseError != null)
                        {
                            ResponseError.Add(responseError);
                        }
                    }
                    catch
                    {
                        // Catch the deserialization error
                    }
                }
            }
            else
            {
                // Set only when no response object exists. A completed request with an error
                // status leaves this false.
                RequestFailed = true;
            }
        }
    }

    public class AdapterError
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
