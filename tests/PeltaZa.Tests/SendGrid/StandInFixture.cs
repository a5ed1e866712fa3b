/*
 * Sets up the shared test environment: an xUnit collection whose single StandInFixture starts the
 * server once for all its tests and removes its temp folder at the end. NewManager points the
 * static SendGridSettings at that server and sets its key, which is why the collection turns
 * parallel runs off. ReadMail and MailTo read the JSON files the server writes to its outbox.
 * TestListener is a separate small HTTP server that tests use as a web hook target or attachment
 * source; it records each request body and answers registered paths.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;
using PeltaZa.Common.SendGrid.Helper;
using PeltaZa.Common.SendGrid.UnitOfWork;
using SendGridApi;
using Xunit;

namespace PeltaZa.Tests.SendGrid
{
    /// <summary>
    /// SendGridSettings is static: the tests that create a manager or change it run one at a time,
    /// against one stand-in.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class SendGridCollection : ICollectionFixture<StandInFixture>
    {
        /// <summary>
        /// Both the collection definition and every [Collection] attribute use this name, so all
        /// SendGrid test classes share one fixture instance.
        /// </summary>
        public const string Name = "SendGrid";
    }

    /// <summary>
    /// Starts the SendGrid stand-in in-process on a free 127.0.0.1 port, with its own outbox, DNS
    /// file and parse settings.
    /// </summary>
    public class StandInFixture : IAsyncLifetime
    {
        /// <summary>
        /// The same value goes to the server here and to SendGridSettings.ApiKey in NewManager, so
        /// managers built by NewManager use it.
        /// </summary>
        public const string Key = "test-key";
        /// <summary>
        /// Written into parse.json at startup; WebHookTests reads it back and mails an address on
        /// this host.
        /// </summary>
        public const string ParseHost = "parse.example.com";
        private WebApplication app;

        /// <summary>
        /// Each fixture gets a unique temp folder holding the outbox, the DNS file and parse.json;
        /// DisposeAsync deletes it recursively.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "sendgrid-tests-" + Guid.NewGuid().ToString("N"));
        public string DnsFile => Path.Combine(Folder, "dns.txt");
        public string Address { get; private set; }

        public async Task InitializeAsync()
        {
            Directory.CreateDirectory(Folder);
            var parseFile = Path.Combine(Folder, "parse.json");
            // Seeds one inbound parse entry that the server loads, with spam check on and raw
            // sending off.
            File.WriteAllText(parseFile, "[{\"url\":\"http://127.0.0.1:9/parse\",\"hostname\":\"" + ParseHost + "\",\"spam_check\":true,\"send_raw\":false}]");
            (app, Address) = await StandIn.StartAsync("http://127.0.0.1:0", new StandInOptions(Key, Path.Combine(Folder, "outbox"), DnsFile, parseFile));
        }

        public async Task DisposeAsync()
        {
            // The server is stopped first so that nothing is still writing to the outbox when the
            // folder is deleted.
            await app.StopAsync();
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// A new manager pointed at the stand-in, as a caller does it.
        /// </summary>
        public ISendGridManager NewManager()
        {
            var manager = new SendGridManager();
            // Settings are static and shared by every manager, so they are reset on each call;
            // OnBehalfOf goes back to null so a value set elsewhere does not carry over.
            SendGridSettings.SetApi(Address, "v3");
            SendGridSettings.ApiKey = Key;
            SendGridSettings.OnBehalfOf = null;
            return manager;
        }

        /// <summary>
        /// Throws if the server filed no mail under this id.
        /// </summary>
        public JObject ReadMail(string messageId) => JObject.Parse(File.ReadAllText(Path.Combine(Folder, "outbox", messageId + ".json")));

        /// <summary>
        /// Scans every stored mail and keeps the one whose first To address matches; Single throws
        /// if none or more than one match.
        /// </summary>
        public JObject MailTo(string email) => Directory.GetFiles(Path.Combine(Folder, "outbox")).Select(f => JObject.Parse(File.ReadAllText(f)))
            .Single(m => (string)m["personalizations"][0]["to"][0]["email"] == email);
    }

    /// <summary>
    /// A web server on a free 127.0.0.1 port that records every body it receives and answers the
    /// paths it is given.
    /// </summary>
    public sealed class TestListener : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public TestListener()
        {
            // Binding a TcpListener to port 0 makes the OS pick a free port; it is released again
            // so the HttpListener can take the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            // Requests are handled on a background loop so the constructor returns at once.
            Task.Run(Serve);
        }

        public string Url { get; }
        public ConcurrentQueue<string> Received { get; } = new ConcurrentQueue<string>();
        public Dictionary<string, Action<HttpListenerResponse>> Answers { get; } = new Dictionary<string, Action<HttpListenerResponse>>();

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once Dispose closes the listener, which ends the loop
                // quietly.
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                // Every request is recorded, including GETs whose body is empty, so Received
                // counts all calls, not only posts.
                using (var reader = new StreamReader(context.Request.InputStream))
                    Received.Enqueue(await reader.ReadToEndAsync());
                // A path with no registered answer gets an empty response with the default status
                // 200.
                if (Answers.TryGetValue(context.Request.Url.AbsolutePath, out var answer))
                    answer(context.Response);
                // Closing the response is what sends it and frees the connection.
                context.Response.Close();
            }
        }

        /// <summary>
        /// After this the URL stops answering; WebHookTests relies on that to test an unreachable
        /// web hook.
        /// </summary>
        public void Dispose() => listener.Close();
    }
}
