/*
 * Extension methods on HttpClient for the app tests: read a page as decoded text, or submit fields
 * after copying in the antiforgery token from the page's own form.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace BackEnd.Tests
{
    /// <summary>
    /// Reads pages as a browser shows them (entities decoded) and posts fields through a page's own form.
    /// </summary>
    public static class PageClient
    {
        public static async Task<string> Text(this HttpClient client, string url)
        {
            HttpResponseMessage response = await client.GetAsync(url);
            response.EnsureSuccessStatusCode();
            return WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
        }

        public static Task<string> PostX(this HttpClient client, string url, int x)
            => client.Post(url, new() { ["X"] = x.ToString() });

        public static async Task<string> Post(this HttpClient client, string url, Dictionary<string, string> fields)
        {
            // The form comes from a GET of the path without its query, on the same client, so the
            // antiforgery cookie set there goes out with the POST; the token is written into the
            // caller's dictionary.
            string form = await client.Text(url.Split('?')[0]);
            fields["__RequestVerificationToken"] = Regex.Match(form, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(fields));
            response.EnsureSuccessStatusCode();
            return WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
        }
    }
}
