// Stand-in for the call-home licence service: listens on 127.0.0.1 at the port given on the command
// line, prints each request (method, path, body), and refuses every one with 403 Forbidden, so no
// licence key validates.
using System;
using System.IO;
using System.Net;

namespace LicenseServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("Usage: mono LicenseServer.exe <port>");
                return 1;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Refusing every request on http://127.0.0.1:" + port + "/");
            while (true)
            {
                var context = listener.GetContext();
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + reader.ReadToEnd());
                }

                context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
                context.Response.Close();
            }
        }
    }
}
