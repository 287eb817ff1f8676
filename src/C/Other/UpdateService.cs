/*
 * Fetches the latest update record from a server and maps its JSON reply onto UpdateInfo. The
 * two-argument overload passes a null location to the three-argument one. That method normalizes
 * the base URL, adds escaped query parameters, and returns null for a blank base URL, a blank code
 * or a non-success status.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LorveLio.C.Other
{
    public class UpdateInfo
    {
        public string version { get; set; }
        public string url { get; set; }
        public bool force { get; set; }
        public string note { get; set; }
    }

    public class UpdateService
    {
        /// <summary>
        /// The 10-second timeout covers every request made through this instance, and a timeout
        /// throws rather than returning null.
        /// </summary>
        private readonly HttpClient _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(10)
        };

        public async Task<UpdateInfo> CheckLatestVersionAsync(string baseUrl, string code)
        {
            return await CheckLatestVersionAsync(baseUrl, code, null);
        }

        public async Task<UpdateInfo> CheckLatestVersionAsync(string baseUrl, string code, string location)
        {
            if (string.IsNullOrWhiteSpace(baseUrl) || string.IsNullOrWhiteSpace(code))
                return null;

            // A base of "x/" becomes "x/api/update/latest", while a base that already ends with
            // that path, in any letter case, is kept as it is.
            string endpoint = baseUrl.Trim().TrimEnd('/');
            if (!endpoint.EndsWith("/api/update/latest", StringComparison.OrdinalIgnoreCase))
                endpoint += "/api/update/latest";

            string url = endpoint + "?code=" + Uri.EscapeDataString(code.Trim());
            if (!string.IsNullOrWhiteSpace(location))
                url += "&location=" + Uri.EscapeDataString(location.Trim());

            var response = await _httpClient.GetAsync(url);
            if (!response.IsSuccessStatusCode)
                return null;

            string json = await response.Content.ReadAsStringAsync();
            var info = JsonConvert.DeserializeObject<UpdateInfo>(json);
            return info;
        }
    }
}
