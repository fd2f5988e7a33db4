using System.Collections.Generic;

namespace AutoMacro.Utils
{
    /// <summary>
    /// A reply of GET /search/repositories (JSON names matched case-insensitively).
    /// </summary>
    public class SearchResult
    {
        public int Total_Count { get; set; }
        public List<GitItem> items { get; set; } = new List<GitItem>();
    }

    /// <summary>
    /// A repository of a search reply.
    /// </summary>
    public class GitItem
    {
        private string strContentsUrl = "";

        public int id { get; set; }
        public string full_name { get; set; }
        public string description { get; set; }

        /// <summary>
        /// The API gives a URI template ("…/contents/{+path}"); the template part and the slash
        /// before it are dropped, so the address lists the repository's top folder.
        /// </summary>
        public string Contents_Url
        {
            get { return strContentsUrl; }
            set
            {
                string url = value ?? "";
                int nTemplate = url.IndexOf('{');
                strContentsUrl = (nTemplate >= 0 ? url.Substring(0, nTemplate) : url).TrimEnd('/');
            }
        }
    }

    /// <summary>
    /// An entry of a contents listing (GET /repos/{owner}/{repo}/contents/{path}): type is "dir"
    /// or "file"; url lists a folder, download_url gives a file's raw text.
    /// </summary>
    public class Content
    {
        public string type { get; set; }
        public string sha { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public string download_url { get; set; }
    }
}
