/*
 * Talks to a remote call-home service over HTTP to validate a license, post scan reports against
 * it and remove it, with the configured license key placed in every request path. Each public
 * operation raises its started event, sends one request and returns true only for one expected
 * status code. Any exception goes to CommunicationError instead of being thrown, and the completed
 * event still fires. The settings passed at construction are shared by all three operations
 * through BuildUri, which appends a path to the configured base URL.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using WeakPasswordTest.CallHome.Models;
using WeakPasswordTest.CallHome.Repositories;

namespace WeakPasswordTest.CallHome
{
    public class CallHomeManager : ICallHomeManager
    {
        private readonly CallHomeSettingsModel settings;

        /// <summary>
        /// SecurityProtocol is a process-wide static, so creating a manager changes the protocol
        /// for every later WebRequest in the application.
        /// </summary>
        public CallHomeManager(CallHomeSettingsModel settings)
        {
            this.settings = settings;

            // enable TLS1.2 security protocol for call home service
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public event EventHandler ValidationStarted;
        public event EventHandler ValidationCompleted;
        public event EventHandler SendReportStarted;
        public event EventHandler SendReportCompleted;
        public event EventHandler RemoveStarted;
        public event EventHandler RemoveCompleted;
        public event EventHandler<Exception> CommunicationError;

        public bool ValidateLicense()
        {
            ValidationStarted?.Invoke(this, EventArgs.Empty);

            var result = false;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(BuildUri("/" + settings.License.Key));
                // GetResponse throws a WebException for error statuses such as 404, so those land
                // in the catch block and leave result false.
                var response = (HttpWebResponse)request.GetResponse();

                result = response.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception e)
            {
                CommunicationError?.Invoke(this, e);
            }

            // This sits outside the try block, so listeners see a completed event even after
            // CommunicationError.
            ValidationCompleted?.Invoke(this, EventArgs.Empty);

            return result;
        }

        public bool SendReport(ScanReportModel report)
        {
            SendReportStarted?.Invoke(this, EventArgs.Empty);

            var result = false;

            try
            {
                // A report with 3 accounts serializes as {"scanned":3,"time":...}, following the
                // JsonProperty names.
                var json = JsonConvert.SerializeObject(report);
                var request = (HttpWebRequest)WebRequest.Create(BuildUri("/" + settings.License.Key + "/reports"));

                request.Method = "POST";
                request.ContentType = "application/json";

                // The body must be fully written and the stream closed before GetResponse sends
                // the request.
                using (var stream = new StreamWriter(request.GetRequestStream()))
                {
                    stream.Write(json);
                    stream.Flush();
                    stream.Close();
                }

                var response = (HttpWebResponse)request.GetResponse();

                // Only 202 Accepted counts as success, so a plain 200 returns false.
                result = response.StatusCode == HttpStatusCode.Accepted;
            }
            catch (Exception e)
            {
                CommunicationError?.Invoke(this, e);
            }

            SendReportCompleted?.Invoke(this, EventArgs.Empty);

            return result;
        }

        public bool RemoveLicense()
        {
            RemoveStarted?.Invoke(this, EventArgs.Empty);

            var result = false;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(BuildUri("/" + settings.License.Key));

                request.Method = "DELETE";

                var response = (HttpWebResponse)request.GetResponse();

                // Only 204 NoContent counts as success, so a 200 with a body returns false.
                result = response.StatusCode == HttpStatusCode.NoContent;
            }
            catch (Exception e)
            {
                CommunicationError?.Invoke(this, e);
            }

            RemoveCompleted?.Invoke(this, EventArgs.Empty);

            return result;
        }

        private Uri BuildUri(string uriPath)
        {
            var builder = new UriBuilder(settings.Url);

            builder.Path += uriPath;
            builder.Path = builder.Path.Replace("//", "/"); // removes double slashes if there is any

            return builder.Uri;
        }
    }
}
