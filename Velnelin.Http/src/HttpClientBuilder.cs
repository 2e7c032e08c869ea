/*
 * Collects timeout, cookie and base-address settings through chained setters and turns them into a
 * configured HttpClient.
 */
using System;
using System.Net.Http;


namespace Velnelin.Http
{
    public class HttpClientBuilder
    {
        /// <summary>
        /// Defaults to 100 seconds when SetTimeout is never called.
        /// </summary>
        private TimeSpan _timeout = TimeSpan.FromSeconds(100);
        private bool _useCookie;
        private Uri _baseAddress;

        public HttpClient Build(string appVersion)
        {
            // With UseCookies false the handler does not store cookies from responses or add them
            // to requests.
            var nativeHandler = new HttpClientHandler {UseCookies = _useCookie};
            
            // User-Agent and Accept go into DefaultRequestHeaders, so they are sent on every
            // request; a null appVersion leaves only the fixed User-Agent text.
            var httpClient = new HttpClient(nativeHandler)
            {
                Timeout = _timeout,
                BaseAddress = _baseAddress,
                DefaultRequestHeaders =
                {
                    {"User-Agent", "Fukuyakkun V1 Client " + (appVersion ?? string.Empty)},
                    {"Accept", "*/*"},
                }
            };

            return httpClient;
        } 


        /// <summary>
        /// Each setter returns the builder for chaining. Values are read only when Build runs, so
        /// the order of the setter calls does not matter.
        /// </summary>
        public HttpClientBuilder SetTimeout(TimeSpan httpTimeout)
        {
            _timeout = httpTimeout;
            
            return this;
        }
        
        public HttpClientBuilder SetUseCookie(bool cookie)
        {
            _useCookie = cookie;

            return this;
        }

        public HttpClientBuilder SetBaseAddress(Uri baseUrlAddress)
        {
            _baseAddress = baseUrlAddress;

            return this;
        }
    }
}
