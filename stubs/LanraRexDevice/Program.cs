// Stand-in for the device's REST service (the device and its service can't be had here), written from FennoLix's calls.
// Listens on 127.0.0.1 at the port given on the command line and answers POST /<any base path>/<ServisKomut name>.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LanraRexDevice
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: LanraRexDevice.exe <port>");
                return 2;
            }

            var cihaz = new Cihaz(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-printout.txt"));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on " + port);

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();

                string komut = ctx.Request.Url.Segments[ctx.Request.Url.Segments.Length - 1].Trim('/');
                int status = 200;
                string answer;
                try
                {
                    answer = ctx.Request.HttpMethod == "POST" ? cihaz.Isle(komut, body) : null;
                    if (answer == null)
                    {
                        status = 404;
                        answer = "{}";
                    }
                }
                catch (Exception ex)
                {
                    status = 400;
                    answer = Newtonsoft.Json.JsonConvert.SerializeObject(ex.Message);
                }

                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }
    }
}
