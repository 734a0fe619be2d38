/*
 * Shared fixture that prepares the working folders and mappers once and runs an HTTP listener that
 * handles one request at a time, records each post and answers with whatever Reply holds.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers;
using Xunit;

namespace SvcHostRalvibex.Tests
{
    /// <summary>
    /// Joins the services as the host does (the maps registered once), and stands in for the
    /// vendors on localhost: it records the last post and answers the reply a test gives it.
    /// </summary>
    public class VendorFake
    {
        private readonly HttpListener listener = new HttpListener();

        public VendorFake()
        {
            // The dep folders are made relative to the base directory, and deleting dep first
            // gives each run empty depOrder, depCheck and depBulk folders.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            if (Directory.Exists("dep"))
            {
                Directory.Delete("dep", true);
            }
            foreach (string folder in new[] { "depOrder", "depCheck", "depBulk" })
            {
                Directory.CreateDirectory(Path.Combine("dep", folder));
            }
            MappersInit.InitializeMappers();
            listener.Prefixes.Add("http://localhost:18181/");
            listener.Start();
            // A background thread does not keep the test process alive after the tests finish.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Reply { get; set; }

        public string PostedPath { get; private set; }

        public string Posted { get; private set; }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                {
                    // Posted and PostedPath are set before the response is written, so when the
                    // service's call returns, a test sees the values from that request.
                    Posted = reader.ReadToEnd();
                }
                PostedPath = context.Request.Url.AbsolutePath;
                // A null Reply is answered with an empty body.
                byte[] body = Encoding.UTF8.GetBytes(Reply ?? "");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }

    /// <summary>
    /// xUnit creates one VendorFake and shares it with every test class marked with the Host
    /// collection.
    /// </summary>
    [CollectionDefinition("Host")]
    public class HostCollection : ICollectionFixture<VendorFake>
    {
    }
}
