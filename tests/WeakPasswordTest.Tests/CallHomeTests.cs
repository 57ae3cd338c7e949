using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WeakPasswordTest.CallHome;
using WeakPasswordTest.CallHome.Models;
using Xunit;

namespace WeakPasswordTest.Tests
{
    public class CallHomeTests
    {
        [Fact]
        public void SendReportPostsJsonAndIsTrueOnlyOn202()
        {
            var report = new ScanReportModel { AccountsCount = 7, Time = "2026-12-01T10:00:00" };

            var accepted = Call(HttpStatusCode.Accepted, "", manager => manager.SendReport(report));
            var ok = Call(HttpStatusCode.OK, "", manager => manager.SendReport(report));

            Assert.True(accepted.Result);
            Assert.Equal("POST /KEY-1/reports", accepted.Request);
            Assert.Equal("{\"scanned\":7,\"time\":\"2026-12-01T10:00:00\"}", accepted.Body);
            Assert.False(ok.Result);
        }

        [Fact]
        public void RemoveLicenseSendsDeleteAndIsTrueOnlyOn204()
        {
            var removed = Call(HttpStatusCode.NoContent, "", manager => manager.RemoveLicense());
            var ok = Call(HttpStatusCode.OK, "", manager => manager.RemoveLicense());

            Assert.True(removed.Result);
            Assert.Equal("DELETE /KEY-1", removed.Request);
            Assert.False(ok.Result);
        }

        [Fact]
        public void RefusedValidationIsFalseAndRaisesEventsInOrder()
        {
            var events = new List<string>();
            var refused = Call(HttpStatusCode.Forbidden, "", manager =>
            {
                manager.ValidationStarted += (sender, e) => events.Add("started");
                manager.CommunicationError += (sender, e) => events.Add("error");
                manager.ValidationCompleted += (sender, e) => events.Add("completed");
                return manager.ValidateLicense();
            });

            Assert.False(refused.Result);
            Assert.Equal("GET /KEY-1", refused.Request);
            Assert.Equal(new[] { "started", "error", "completed" }, events);
        }

        [Fact]
        public void BaseUrlEndingInSlashGivesNoDoubleSlash()
        {
            var removed = Call(HttpStatusCode.NoContent, "api/", manager => manager.RemoveLicense());

            Assert.Equal("DELETE /api/KEY-1", removed.Request);
        }

        [Fact]
        public void NullLicenseIsFalseAndACommunicationErrorNotAThrow()
        {
            Exception error = null;
            var manager = new CallHomeManager(new CallHomeSettingsModel { Url = "http://127.0.0.1:1/" });
            manager.CommunicationError += (sender, e) => error = e;

            Assert.False(manager.SendReport(new ScanReportModel()));
            Assert.IsType<NullReferenceException>(error);
        }

        // Starts a listener on 127.0.0.1 at a free port that answers one request with the status,
        // and returns the call's result with the request it received.
        private static (bool Result, string Request, string Body) Call(HttpStatusCode status, string basePath,
            Func<CallHomeManager, bool> call)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var url = "http://127.0.0.1:" + port + "/" + basePath;
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            try
            {
                var served = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream))
                    {
                        body = reader.ReadToEnd();
                    }

                    context.Response.StatusCode = (int)status;
                    context.Response.Close();
                    return (context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath, body);
                });
                var manager = new CallHomeManager(new CallHomeSettingsModel
                {
                    Url = url,
                    License = new LicenseModel { Key = "KEY-1" }
                });

                var result = call(manager);
                var request = served.Result;
                return (result, request.Item1, request.Item2);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
