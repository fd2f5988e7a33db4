// Stands in for the repository data behind the GitHub REST API (api.github.com): the repositories
// are folders on disk, <root>/<owner>/<repo>/..., and the search, the contents listings and the
// raw files are computed from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace GithubServer
{
    public class Repo
    {
        public int Id;
        public string Owner;
        public string Name;
        public string Dir;
        public string FullName => Owner + "/" + Name;
    }

    public class RepoStore
    {
        /// <summary>The files whose text the search reads and whose presence makes a repository's language VBA.</summary>
        private static readonly string[] VbaExtensions = { ".bas", ".cls" };

        private readonly string strRoot;

        public RepoStore(string root)
        {
            strRoot = Path.GetFullPath(root);
            if (!Directory.Exists(strRoot)) throw new DirectoryNotFoundException("Repository folder not found: " + strRoot);
        }

        /// <summary>Every owner/repo folder, by full name; ids are the 1-based positions in that order.</summary>
        public List<Repo> Repos()
        {
            var repos = new List<Repo>();
            foreach (string ownerDir in Directory.GetDirectories(strRoot).OrderBy(d => d, StringComparer.Ordinal))
            {
                foreach (string repoDir in Directory.GetDirectories(ownerDir).OrderBy(d => d, StringComparer.Ordinal))
                {
                    repos.Add(new Repo { Owner = Path.GetFileName(ownerDir), Name = Path.GetFileName(repoDir), Dir = repoDir });
                }
            }
            for (int i = 0; i < repos.Count; i++) repos[i].Id = i + 1;
            return repos;
        }

        public Repo Find(string owner, string name)
        {
            return Repos().FirstOrDefault(r => string.Equals(r.Owner, owner, StringComparison.OrdinalIgnoreCase)
                && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The first line of README.md that is not a heading, as GitHub shows a description.</summary>
        public string Description(Repo repo)
        {
            string readme = Directory.GetFiles(repo.Dir).FirstOrDefault(f => Path.GetFileName(f).Equals("README.md", StringComparison.OrdinalIgnoreCase));
            if (readme == null) return null;
            return File.ReadAllLines(readme).Select(l => l.Trim()).FirstOrDefault(l => l != "" && !l.StartsWith("#"));
        }

        /// <summary>"VBA" when the repository holds VBA module or class files, else null.</summary>
        public string Language(Repo repo)
        {
            return VbaFiles(repo).Any() ? "VBA" : null;
        }

        private IEnumerable<string> VbaFiles(Repo repo)
        {
            return Directory.GetFiles(repo.Dir, "*", SearchOption.AllDirectories)
                .Where(f => !IsHidden(repo, f) && VbaExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()));
        }

        private static bool IsHidden(Repo repo, string path)
        {
            return path.Substring(repo.Dir.Length).Split(Path.DirectorySeparatorChar).Any(s => s == ".git");
        }

        /// <summary>
        /// The repositories matching the query: every keyword must occur (ignoring case) in the full
        /// name, the description or the text of a .bas/.cls file; a "language:X" qualifier keeps the
        /// repositories of that language; other qualifiers are ignored. Name matches come first.
        /// </summary>
        public List<Repo> Search(string q)
        {
            string[] tokens = q.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string[] terms = tokens.Where(t => !t.Contains(":")).ToArray();
            string language = tokens.Where(t => t.StartsWith("language:", StringComparison.OrdinalIgnoreCase))
                .Select(t => t.Substring("language:".Length)).LastOrDefault();
            var hits = new List<KeyValuePair<Repo, int>>();
            foreach (Repo repo in Repos())
            {
                if (language != null && !string.Equals(Language(repo), language, StringComparison.OrdinalIgnoreCase)) continue;
                string name = repo.FullName;
                string description = Description(repo) ?? "";
                string[] texts = VbaFiles(repo).Select(f => File.ReadAllText(f)).ToArray();
                int score = 0;
                bool bAll = true;
                foreach (string term in terms)
                {
                    bool bName = name.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0;
                    bool bText = description.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0
                        || texts.Any(t => t.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0);
                    if (!bName && !bText) { bAll = false; break; }
                    score += bName ? 2 : 1;
                }
                if (bAll) hits.Add(new KeyValuePair<Repo, int>(repo, score));
            }
            return hits.OrderByDescending(h => h.Value).ThenBy(h => h.Key.FullName, StringComparer.Ordinal).Select(h => h.Key).ToList();
        }

        /// <summary>The file or folder at the path inside the repository ("" is the top folder); null if there is none.</summary>
        public string Resolve(Repo repo, string path)
        {
            string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Any(p => p == "." || p == ".." || p == ".git")) return null;
            string full = Path.Combine(new[] { repo.Dir }.Concat(parts).ToArray());
            return File.Exists(full) || Directory.Exists(full) ? full : null;
        }

        /// <summary>A folder's entries by name, as git lists a tree; .git is left out.</summary>
        public IEnumerable<string> Entries(string dir)
        {
            return Directory.GetFileSystemEntries(dir).Where(e => Path.GetFileName(e) != ".git")
                .OrderBy(e => Path.GetFileName(e), StringComparer.Ordinal);
        }

        /// <summary>The git object id of a file (a blob).</summary>
        public static string BlobSha(string file)
        {
            return ToHex(BlobId(File.ReadAllBytes(file)));
        }

        /// <summary>The git object id of a folder (a tree of its files and folders).</summary>
        public static string TreeSha(string dir)
        {
            return ToHex(TreeId(dir));
        }

        private static byte[] BlobId(byte[] content)
        {
            return GitObjectId("blob", content);
        }

        private static byte[] TreeId(string dir)
        {
            // git orders tree entries by name, a folder's name compared as if it ended in "/".
            var entries = Directory.GetFileSystemEntries(dir).Where(e => Path.GetFileName(e) != ".git")
                .Select(e => new { Path = e, Name = Path.GetFileName(e), IsDir = Directory.Exists(e) })
                .OrderBy(e => e.IsDir ? e.Name + "/" : e.Name, StringComparer.Ordinal);
            var body = new MemoryStream();
            foreach (var e in entries)
            {
                byte[] head = Encoding.UTF8.GetBytes((e.IsDir ? "40000 " : "100644 ") + e.Name + "\0");
                byte[] id = e.IsDir ? TreeId(e.Path) : BlobId(File.ReadAllBytes(e.Path));
                body.Write(head, 0, head.Length);
                body.Write(id, 0, id.Length);
            }
            return GitObjectId("tree", body.ToArray());
        }

        private static byte[] GitObjectId(string type, byte[] content)
        {
            byte[] head = Encoding.ASCII.GetBytes(type + " " + content.Length + "\0");
            using (SHA1 sha1 = SHA1.Create())
            {
                sha1.TransformBlock(head, 0, head.Length, null, 0);
                sha1.TransformFinalBlock(content, 0, content.Length);
                return sha1.Hash;
            }
        }

        private static string ToHex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }
    }
}
