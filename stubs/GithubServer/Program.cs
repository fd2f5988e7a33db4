// Stands in for the GitHub REST API host (api.github.com) on this machine: serves the repositories
// of a folder (<folder>/<owner>/<repo>/...) on http://127.0.0.1:<port>/ until stopped (Ctrl+C).
using System;
using System.IO;
using System.Threading;

namespace GithubServer
{
    internal static class Program
    {
        private const string Usage = "usage: mono GithubServer.exe --port <port> [--repos <folder of owner/repo folders>]";

        private static int Main(string[] args)
        {
            int port = 0;
            string strRepos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port" && int.TryParse(args[i + 1], out int n)) port = n;
                else if (args[i] == "--repos") strRepos = args[i + 1];
                else { Console.Error.WriteLine(Usage); return 2; }
            }
            if (port <= 0 || port > 65535 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            using (var server = new RepoServer(strRepos))
            {
                server.Start(port);
                Console.WriteLine("GitHub stand-in: " + server.BaseUrl + "/ serving " + Path.GetFullPath(strRepos));
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
