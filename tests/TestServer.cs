// A small HTTP server on 127.0.0.1 for the tests: it answers each path with its document (404 when
// it has none) and keeps each request's target and body.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

/// <summary>
/// Serves Files over HTTP on a loopback port that the system picks. A background loop accepts
/// connections and gives each one to Answer on its own task. Answer records the request in
/// Requests, then replies with the matching entry or a 404 and closes.
/// </summary>
sealed class TestServer : IDisposable
{
    /// <summary>
    /// Port 0 asks the system for a free port, and Url reads the chosen port back once Start has
    /// run.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
    public readonly ConcurrentQueue<(string target, string body)> Requests = new ConcurrentQueue<(string, string)>();
    public string Url => "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";

    public TestServer()
    {
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                var client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Answer(client));
            }
        });
    }

    void Answer(TcpClient client)
    {
        using (client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            // The target is the request line's second word, so "GET /a/b.txt?x=1 HTTP/1.1" gives
            // "/a/b.txt?x=1".
            var target = reader.ReadLine().Split(' ')[1];
            int length = 0;
            for (var line = reader.ReadLine(); line != ""; line = reader.ReadLine())
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15));
            var body = new char[length];
            reader.ReadBlock(body, 0, length);
            Requests.Enqueue((target, new string(body)));
            // Resolving against a dummy base drops the query, so "/a/b.txt?x=1" looks up
            // "a/b.txt".
            var found = Files.TryGetValue(new Uri(new Uri("http://host"), target).AbsolutePath.TrimStart('/'), out var content);
            // content is null on a miss, which gives Content-Length 0.
            stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Length: " + (content?.Length ?? 0) + "\r\nConnection: close\r\n\r\n"));
            if (found) stream.Write(content);
        }
    }

    public void Dispose() { listener.Stop(); }
}
