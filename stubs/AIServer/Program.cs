// Plain stand-in for the OpenAI chat-completions service (POST /v1/chat/completions) as the add-in's
// AI views call it through the OpenAI 1.11.0 package with stream: true. It answers on
// http://127.0.0.1:<port>/v1/chat/completions with text/event-stream lines
// "data: {chat.completion.chunk}" and a closing "data: [DONE]"; the reply comes from Replies.cs unless a test sets Answer.
//   mono AIServer.exe [port]        (port 5123 unless given)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AIServer
{
    /// <summary>Serves POST /v1/chat/completions on 127.0.0.1 until disposed.</summary>
    public sealed class ChatServer : IDisposable
    {
        public const int DefaultPort = 5123;
        private readonly HttpListener listener = new HttpListener();

        /// <summary>The base address the add-in's AIServiceUrl setting takes, e.g. http://127.0.0.1:5123.</summary>
        public string Url { get; }

        /// <summary>The messages (role, text) of each request served, in order.</summary>
        public ConcurrentQueue<List<KeyValuePair<string, string>>> Requests { get; } = new ConcurrentQueue<List<KeyValuePair<string, string>>>();

        /// <summary>The reply's stream chunks for a request's messages, each sent as it is taken: Replies.Answer unless a test sets another.</summary>
        public Func<IList<KeyValuePair<string, string>>, IEnumerable<string>> Answer { get; set; } = Replies.Answer;

        public ChatServer(int port)
        {
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath.TrimEnd('/') != "/v1/chat/completions")
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            JObject body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = JObject.Parse(reader.ReadToEnd());
            }
            // A message's content is a string, or parts [{"type":"text","text":...}] (as the package sends it).
            var messages = (body["messages"] ?? new JArray()).Select(m => new KeyValuePair<string, string>((string)m["role"] ?? "",
                m["content"] is JArray parts ? string.Concat(parts.Select(p => (string)p["text"])) : (string)m["content"] ?? "")).ToList();
            Requests.Enqueue(messages);

            // The role first with empty content, each chunk as its own event, then finish_reason and [DONE].
            response.ContentType = "text/event-stream";
            response.SendChunked = true;
            string model = (string)body["model"] ?? "gpt-4o";
            response.Headers["Openai-Model"] = model;
            using (var writer = new StreamWriter(response.OutputStream, new UTF8Encoding(false)))
            {
                void Send(object delta, string finish)
                {
                    var chunk = new { id = "chatcmpl-1", @object = "chat.completion.chunk", created = 0, model, choices = new[] { new { index = 0, delta, finish_reason = finish } } };
                    writer.Write("data: " + JsonConvert.SerializeObject(chunk) + "\n\n");
                    writer.Flush();
                }
                Send(new { role = "assistant", content = "" }, null);
                foreach (string chunk in Answer(messages))
                {
                    Send(new { content = chunk }, null);
                }
                Send(new { }, "stop");
                writer.Write("data: [DONE]\n\n");
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = ChatServer.DefaultPort;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: mono AIServer.exe [port]   (default " + ChatServer.DefaultPort + ")");
                return 2;
            }
            using (var server = new ChatServer(port))
            {
                Console.WriteLine("AI service stand-in on " + server.Url + "/v1/chat/completions; AutoMacro's AIServiceUrl setting: " + server.Url);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
