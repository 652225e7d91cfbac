/*
 * Owns the configuration and one HttpClient, and before each call rewrites the client's default
 * headers. It sets a time-based random value and an Authorization value that hashes the API key,
 * that random value, the secret key and the request's PKI string. Because these headers sit on the
 * shared client, calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Net.Http;
using System.Net.Http.Headers;
using BrareTro.Configuration;

namespace BrareTro.Services.Impl
{
    public class BaseServiceClient
    {
        protected ClientConfiguration _configuration;
        protected readonly HttpClient _httpClient;

        protected BaseServiceClient(ClientConfiguration configuration, HttpClient httpClient)
        {
            _configuration = configuration;
            _httpClient = httpClient;
            _httpClient.BaseAddress = new Uri(configuration.BaseUrl);
        }

        /// <summary>
        /// Leaves BaseAddress unset; the first signed call or Test fills it in.
        /// </summary>
        protected BaseServiceClient(ClientConfiguration configuration)
        {
            _configuration = configuration;
            _httpClient = new HttpClient();
        }

        protected void PrepareHttpClientWithHeaders(Request request)
        {
            if (_httpClient.BaseAddress == null)
                _httpClient.BaseAddress = new Uri(_configuration.BaseUrl);

            // This value goes into both the header and the hash, and it has one-second resolution.
            var randomHeaderValue = DateTime.Now.ToLongTimeString();

            // The headers belong to the client and outlive the call, so Accept is added once.
            if (!_httpClient.DefaultRequestHeaders.Accept.Contains(new MediaTypeWithQualityHeaderValue("application/json")))
            {
                _httpClient
                    .DefaultRequestHeaders
                    .Accept
                    .Add(new MediaTypeWithQualityHeaderValue("application/json"));
            }

            // Clears the previous call's values, since these headers otherwise keep them between
            // calls.
            _httpClient.DefaultRequestHeaders.Remove(Constants.RANDOM_HEADER_NAME);
            _httpClient.DefaultRequestHeaders.Remove(Constants.AUTHORIZATION);

            _httpClient
                .DefaultRequestHeaders
                .Add(Constants.RANDOM_HEADER_NAME, randomHeaderValue);

            var hashResult = CalculateHash(request, randomHeaderValue);
            // This is null after the Remove above, so a fresh value is added on each call.
            if (_httpClient.DefaultRequestHeaders.Authorization == null)
            {
                _httpClient
                    .DefaultRequestHeaders
                    .Add(Constants.AUTHORIZATION, Constants.IYZIWS_HEADER_NAME + _configuration.ApiKey + Constants.COLON + hashResult);
            }
            
        }

        private String CalculateHash(Request request, String randomHeaderValue)
        {
            HashAlgorithm hashAlgorithm = new SHA1Managed();
            var toBeEncrypted = _configuration.ApiKey + randomHeaderValue + _configuration.SecretKey + request.ToPKIRequestString();
            byte[] hash = hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(toBeEncrypted));
            // SHA-1 gives 20 bytes, so this is always 28 Base64 characters.
            return Convert.ToBase64String(hash);
        }
    }
}
