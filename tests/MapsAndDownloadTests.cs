/*
 * Checks the OpenStreetMap tile address and tests BinaryFileDownloader against a local
 * HttpListener. The download test finds a free port and serves two requests on a background task.
 * The Download helper waits for the downloader's success or failure callback, checks which one
 * ran, and returns its text or message.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Infragistics.Controls.Maps;
using Xunit;

namespace Infragistics.Tests
{
    public class MapsAndDownloadTests
    {
        [Fact]
        public void OpenStreetMapTileSourceGivesTheTileUri()
        {
            var source = new OpenStreetMapTileSource();

            Assert.Equal(new object[] { new Uri("http://tile.openstreetmap.org/4/3/5.png") }, source.GetTileImageSources(12, 3, 5));
            // The result is a sequence, so a level that yields no tile gives an empty one rather
            // than null.
            Assert.Empty(source.GetTileImageSources(8, 3, 5));
        }

        [Fact]
        public void DownloadFileHandsOnEachByteOrTheError()
        {
            // Binding to port 0 lets the system choose a free port. The test reads that port and
            // releases it so HttpListener can use it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // The bytes include 0, 127, 128 and 255 so the check covers values outside ASCII. The
            // expected text maps each byte to the char with the same number.
            byte[] data = { 0, 65, 127, 128, 200, 255 };
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Task.Run(() =>
                {
                    // Exactly two requests are served, one for each Download call. Any path other
                    // than /tile gets a 404.
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext request = listener.GetContext();
                        if (request.Request.Url.AbsolutePath == "/tile")
                            request.Response.OutputStream.Write(data, 0, data.Length);
                        else
                            request.Response.StatusCode = 404;
                        // Closing the response sends it to the client, with either the written
                        // bytes or the 404 status.
                        request.Response.Close();
                    }
                });

                Assert.Equal(new string(data.Select(b => (char)b).ToArray()), Download("http://127.0.0.1:" + port + "/tile", true));
                Assert.Contains("404", Download("http://127.0.0.1:" + port + "/missing", false));
            }
        }

        private static string Download(string uri, bool succeeds)
        {
            string result = null;
            bool succeeded = false;
            // Either callback may run on another thread. The event signals completion, and the
            // test waits at most 20 seconds instead of blocking forever.
            var done = new ManualResetEventSlim();
            // Off the test thread, which holds the Windows Forms synchronization context of the
            // control tests, so that the completion is not posted to a loop that nobody runs.
            Task.Run(() => BinaryFileDownloader.DownloadFile(uri,
                text => { result = text; succeeded = true; done.Set(); },
                message => { result = message; done.Set(); }));

            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            // succeeded is set only by the success callback, so this tells which of the two
            // callbacks ran.
            Assert.Equal(succeeds, succeeded);
            return result;
        }
    }
}
