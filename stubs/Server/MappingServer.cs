// Stand-in for the mapping service: a plain HTTP server on 127.0.0.1 that answers the app's login,
// checkLogin and upload calls and serves the version file. Accounts come from its command line;
// the tokens it issues and the rows it stores are kept in its data folder (tokens.txt,
// uploads.jsonl), so they outlast a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Stubs.Server
{
    public static class MappingServer
    {
        /// <summary>
        /// Starts the command line's server and runs it until SIGINT (Ctrl-C) or SIGTERM.
        /// Options: --port N (5080), --account user:password (repeatable), --version-file PATH,
        /// --data DIR (a folder in the temp dir).
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 5080;
            var accounts = new Dictionary<string, string>();
            string versionFile = null;
            string dataDir = Path.Combine(Path.GetTempPath(), "valnetro-server");
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                int colon = value?.IndexOf(':') ?? -1;
                bool ok = value != null;
                switch (args[i])
                {
                    case "--port":
                        ok = int.TryParse(value, out port);
                        break;
                    case "--account":
                        ok = colon > 0;
                        if (ok)
                        {
                            accounts[value.Substring(0, colon)] = value.Substring(colon + 1);
                        }
                        break;
                    case "--version-file":
                        versionFile = value;
                        break;
                    case "--data":
                        dataDir = value ?? dataDir;
                        break;
                    default:
                        ok = false;
                        break;
                }
                if (!ok)
                {
                    Console.Error.WriteLine("Usage: Server [--port N] [--account user:password]... [--version-file PATH] [--data DIR]");
                    return 2;
                }
            }

            IDisposable server;
            try
            {
                server = Start(port, accounts, versionFile, dataDir);
            }
            catch (HttpListenerException ex)
            {
                Console.Error.WriteLine($"Cannot listen on http://127.0.0.1:{port}: {ex.Message}");
                return 1;
            }

            var stop = new ManualResetEventSlim();
            Action<PosixSignalContext> onSignal = c => { c.Cancel = true; stop.Set(); };
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, onSignal))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, onSignal))
            using (server)
            {
                Console.WriteLine($"Mapping service stand-in listening on http://127.0.0.1:{port} (data in {Path.GetFullPath(dataDir)})");
                stop.Wait();
            }
            Console.WriteLine("Mapping service stand-in stopped");
            return 0;
        }

        /// <summary>
        /// Listens on http://127.0.0.1:port/ until the returned object is disposed. accounts maps
        /// user names to passwords; versionFile (may be null) is served as /valnetrowm.txt;
        /// dataDir holds the issued tokens and the stored rows.
        /// </summary>
        public static IDisposable Start(int port, IDictionary<string, string> accounts, string versionFile, string dataDir)
        {
            var service = new Service(accounts, versionFile == null ? null : Path.GetFullPath(versionFile), dataDir);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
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
                    _ = Task.Run(() => service.Handle(context));
                }
            });
            return listener;
        }

        sealed class Service
        {
            readonly Dictionary<string, string> accounts;
            readonly string versionFile;
            readonly string tokensFile;
            readonly string uploadsFile;
            readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
            readonly object sync = new object();

            public Service(IDictionary<string, string> accounts, string versionFile, string dataDir)
            {
                this.accounts = new Dictionary<string, string>(accounts ?? new Dictionary<string, string>());
                this.versionFile = versionFile;
                Directory.CreateDirectory(dataDir);
                tokensFile = Path.Combine(dataDir, "tokens.txt");
                uploadsFile = Path.Combine(dataDir, "uploads.jsonl");
                if (File.Exists(tokensFile))
                {
                    foreach (var parts in File.ReadAllLines(tokensFile).Select(l => l.Split('\t', 2)).Where(p => p.Length == 2))
                    {
                        tokens[parts[0]] = parts[1];
                    }
                }
            }

            /// <summary>
            /// Answers one request and prints one line: method, path, status and outcome.
            /// </summary>
            public void Handle(HttpListenerContext context)
            {
                var request = context.Request;
                int status = 200;
                string outcome, body = null, type = "application/json";
                try
                {
                    string path = request.Url.AbsolutePath;
                    string action = request.QueryString["action"];
                    if (request.HttpMethod == "POST" && path == "/v4/json" && action == "login")
                    {
                        var data = ReadJsonField(request)?["data"];
                        string user = (string)data?["username"], password = (string)data?["password"];
                        string token = "ERROR";
                        if (user != null && accounts.TryGetValue(user, out var known) && known == password)
                        {
                            token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
                            lock (sync)
                            {
                                tokens[token] = user;
                                File.AppendAllText(tokensFile, token + "\t" + user + "\n");
                            }
                        }
                        outcome = token == "ERROR" ? $"login refused for '{user}'" : $"login ok for '{user}'";
                        body = new JsonObject { ["action"] = "login", ["data"] = token }.ToJsonString();
                    }
                    else if (request.HttpMethod == "POST" && path == "/v4/json" && action == "checkLogin")
                    {
                        string user = UserOf((string)ReadJsonField(request)?["data"]?["userHash"]);
                        outcome = user != null ? $"token valid for '{user}'" : "token invalid";
                        body = new JsonObject { ["action"] = "checkLogin", ["data"] = user != null }.ToJsonString();
                    }
                    else if (request.HttpMethod == "POST" && path == "/v4/upload.php")
                    {
                        var stream = request.InputStream;
                        if ((request.Headers["Content-Encoding"] ?? "").Contains("gzip", StringComparison.OrdinalIgnoreCase))
                        {
                            stream = new GZipStream(stream, CompressionMode.Decompress);
                        }
                        string text;
                        using (var reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            text = reader.ReadToEnd();
                        }
                        var entries = JsonNode.Parse(text).AsArray().OfType<JsonObject>().ToList();
                        string hash = entries.Select(e => (string)e["hash"]).LastOrDefault(h => h != null);
                        string user = UserOf(hash);
                        var ids = new JsonArray();
                        var lines = new StringBuilder();
                        foreach (var row in entries.Where(e => e["id"] is JsonValue id && id.TryGetValue(out long _)))
                        {
                            var stored = (JsonObject)row.DeepClone();
                            stored.Remove("hash");
                            stored["user"] = user;
                            lines.Append(stored.ToJsonString()).Append('\n');
                            ids.Add(row["id"].DeepClone());
                        }
                        lock (sync)
                        {
                            File.AppendAllText(uploadsFile, lines.ToString());
                        }
                        outcome = $"stored {ids.Count} of {entries.Count} entries" + (user != null ? $" for '{user}'" : hash != null ? " (unknown hash)" : " (no hash)");
                        body = new JsonObject { ["IDs"] = ids }.ToJsonString();
                    }
                    else if (request.HttpMethod == "GET" && path == "/valnetrowm.txt" && versionFile != null && File.Exists(versionFile))
                    {
                        body = File.ReadAllText(versionFile);
                        type = "text/plain";
                        outcome = "version file " + versionFile;
                    }
                    else
                    {
                        status = 404;
                        outcome = "not found";
                    }
                }
                catch (Exception ex)
                {
                    status = 400;
                    body = null;
                    outcome = "bad request: " + ex.Message.ReplaceLineEndings(" ");
                }

                Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} -> {status} {outcome}");
                try
                {
                    var response = context.Response;
                    response.StatusCode = status;
                    if (body != null)
                    {
                        var bytes = Encoding.UTF8.GetBytes(body);
                        response.ContentType = type + "; charset=utf-8";
                        response.ContentLength64 = bytes.Length;
                        response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                    response.Close();
                }
                catch (Exception)
                {
                    // The client has gone; nothing to answer.
                }
            }

            /// <summary>
            /// Parses the form field "json" of a form-encoded body.
            /// </summary>
            static JsonNode ReadJsonField(HttpListenerRequest request)
            {
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    string json = HttpUtility.ParseQueryString(reader.ReadToEnd())["json"];
                    return json == null ? null : JsonNode.Parse(json);
                }
            }

            /// <summary>
            /// Returns the user a token was issued to while that account still exists, else null.
            /// </summary>
            string UserOf(string token)
            {
                lock (sync)
                {
                    return token != null && tokens.TryGetValue(token, out var user) && accounts.ContainsKey(user) ? user : null;
                }
            }
        }
    }
}
