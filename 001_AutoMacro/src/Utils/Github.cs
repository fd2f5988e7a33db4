using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace AutoMacro.Utils
{
    /// <summary>
    /// Client of the GitHub REST API for the code search: repository search, a repository's
    /// contents and a file's raw text. The API's address is a setting (RegEdit.GetGithubApiUrl,
    /// "https://api.github.com" unless set); the later addresses come from the API's replies.
    /// </summary>
    public static class Github
    {
        /// <summary>
        /// The search looks for VBA code, so the language qualifier is added to the keywords.
        /// </summary>
        private const string LanguageQualifier = "language:VBA";

        public static string ApiUrl
        {
            get { return RegEdit.GetGithubApiUrl().TrimEnd('/'); }
        }

        /// <summary>
        /// GET /search/repositories: one page (1-based) of the repositories matching the keywords,
        /// as the API's JSON ({"total_count":…, "items":[…]}).
        /// </summary>
        public static Task<string> Search(string q, int page, int perPage)
        {
            string strQuery = (q.Trim() + " " + LanguageQualifier).Trim();
            string url = string.Format("{0}/search/repositories?q={1}&page={2}&per_page={3}",
                ApiUrl, Uri.EscapeDataString(strQuery), page, perPage);
            return GetResponseString(url);
        }

        /// <summary>
        /// The body of a GET request as text, e.g. a contents listing ([{"type":"dir",…}, …]).
        /// A reply other than 2xx throws a WebException.
        /// </summary>
        public static async Task<string> GetResponseString(string url)
        {
            using (HttpWebResponse res = await GetResponse(url).ConfigureAwait(false))
            using (StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
            {
                return await reader.ReadToEndAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// A GET request with the headers the API asks for (a User-Agent and its media type). The
        /// caller reads and disposes the response.
        /// </summary>
        public static async Task<HttpWebResponse> GetResponse(string url)
        {
            HttpWebRequest request = WebRequest.CreateHttp(url);
            request.Method = "GET";
            request.UserAgent = "AutoMacro";
            request.Accept = "application/vnd.github+json";
            request.Headers["X-GitHub-Api-Version"] = "2022-11-28";
            return (HttpWebResponse)await request.GetResponseAsync().ConfigureAwait(false);
        }
    }
}
