// Stand-in for Facebook's graph server: a small HTTP server on 127.0.0.1 that answers
// GET /{id}/picture with a placeholder PNG (4x4, one colour), so FacebookHelper's profile picture
// download, save and reload run. The host starts it and points FacebookHelper.graphServer at it.
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Xamarin.Facebook
{
    public static class GraphServer
    {
        static readonly byte[] picture =
        {
            0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52,
            0x00, 0x00, 0x00, 0x04, 0x00, 0x00, 0x00, 0x04, 0x08, 0x02, 0x00, 0x00, 0x00, 0x26, 0x93, 0x09,
            0x29, 0x00, 0x00, 0x00, 0x10, 0x49, 0x44, 0x41, 0x54, 0x78, 0xDA, 0x63, 0xB0, 0x8E, 0x9C, 0x01,
            0x47, 0x0C, 0xC4, 0x71, 0x00, 0xE1, 0xF3, 0x12, 0xC1, 0xBB, 0x65, 0xCE, 0x6E, 0x00, 0x00, 0x00,
            0x00, 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82
        };

        /// <summary>
        /// Listens on a free port of 127.0.0.1, answers on a background thread, and returns the
        /// base address ("http://127.0.0.1:PORT/").
        /// </summary>
        public static string Start()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();

            Thread thread = new Thread(() =>
            {
                while (true)
                    Answer(listener.AcceptTcpClient());
            });
            thread.IsBackground = true;
            thread.Start();

            return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
        }

        // One request per connection: GET /{id}/picture gets the PNG, anything else 404; a connection
        // closed before its request line is dropped.
        static void Answer(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                if (requestLine == null)
                    return;
                string[] request = requestLine.Split(' ');
                for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                {
                }

                string[] path = request[1].Split('?')[0].Trim('/').Split('/');
                bool isPicture = request[0] == "GET" && path.Length == 2 && path[1] == "picture";
                byte[] body = isPicture ? picture : Encoding.ASCII.GetBytes("Not found");
                string header = (isPicture ? "HTTP/1.1 200 OK\r\nContent-Type: image/png" : "HTTP/1.1 404 Not Found\r\nContent-Type: text/plain")
                    + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";

                byte[] head = Encoding.ASCII.GetBytes(header);
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
