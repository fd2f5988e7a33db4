// Stand-in for the OpenAI chat-completions service (POST https://api.openai.com/v1/chat/completions)
// as the add-in's AI views call it through the OpenAI 1.11.0 package (OkGoDoIt OpenAI_API) with
// stream: true. It answers on http://127.0.0.1:<port>/v1/chat/completions with text/event-stream
// lines "data: {chat.completion.chunk}" and a closing "data: [DONE]"; the reply itself is computed
// from the request's messages (Replies.cs).
//   mono AIServer.exe [port]        (port 5123 unless given)
using System;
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
                catch (HttpListenerException)
                {
                    continue;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                HttpListenerRequest request = context.Request;
                if (request.HttpMethod != "POST" || request.Url.AbsolutePath.TrimEnd('/') != "/v1/chat/completions")
                {
                    Error(response, 404, "Unknown request " + request.HttpMethod + " " + request.Url.AbsolutePath, "invalid_request_error");
                    return;
                }
                JObject body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = JObject.Parse(reader.ReadToEnd());
                }
                if (body.Value<bool?>("stream") != true)
                {
                    Error(response, 400, "Only streamed replies (\"stream\": true) are served here.", "invalid_request_error");
                    return;
                }
                var messages = new List<KeyValuePair<string, string>>();
                foreach (JObject m in body["messages"] ?? new JArray())
                {
                    messages.Add(new KeyValuePair<string, string>(m.Value<string>("role") ?? "", ContentText(m["content"])));
                }
                string model = body.Value<string>("model") ?? "gpt-4o";
                Stream(response, model, Replies.Answer(messages));
            }
            catch (JsonException ex)
            {
                Error(response, 400, "The body is no valid JSON: " + ex.Message, "invalid_request_error");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { Error(response, 500, ex.Message, "server_error"); } catch (Exception) { }
            }
        }

        /// <summary>A message's content: a plain string, or the parts [{"type":"text","text":...}] joined.</summary>
        private static string ContentText(JToken content)
        {
            if (content == null || content.Type == JTokenType.Null) return "";
            if (content.Type == JTokenType.String) return (string)content;
            return string.Concat(content.OfType<JObject>().Where(p => (string)p["type"] == "text").Select(p => (string)p["text"]));
        }

        /// <summary>The role first with empty content, each chunk as its own event, then finish_reason and [DONE].</summary>
        private static void Stream(HttpListenerResponse response, string model, IEnumerable<string> chunks)
        {
            response.StatusCode = 200;
            response.ContentType = "text/event-stream";
            response.SendChunked = true;
            response.Headers["Openai-Model"] = model;
            string id = "chatcmpl-" + Guid.NewGuid().ToString("N").Substring(0, 24);
            long created = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            using (var writer = new StreamWriter(response.OutputStream, new UTF8Encoding(false)))
            {
                void Send(object delta, string finish)
                {
                    var chunk = new
                    {
                        id,
                        @object = "chat.completion.chunk",
                        created,
                        model,
                        choices = new[] { new { index = 0, delta, finish_reason = finish } },
                    };
                    writer.Write("data: " + JsonConvert.SerializeObject(chunk) + "\n\n");
                    writer.Flush();
                }
                Send(new { role = "assistant", content = "" }, null);
                foreach (string chunk in chunks)
                {
                    Send(new { content = chunk }, null);
                }
                Send(new { }, "stop");
                writer.Write("data: [DONE]\n\n");
            }
        }

        private static void Error(HttpListenerResponse response, int status, string message, string type)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { error = new { message, type, param = (string)null, code = (string)null } }));
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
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
                Console.WriteLine("Ctrl+C stops it.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
