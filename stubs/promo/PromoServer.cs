// Stand-in for the promo server that the game fetches from (www.promo-host.example,
// promo-host.example and moregames.example). It listens on 127.0.0.1 only and answers by path from
// promo.json; the game reaches it through the http_proxy setting, so its URLs stay as they are.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

/// <summary>
/// Serves HTTP on the loopback address: the constructor parses the JSON file, starts the listener
/// and an accept loop, and each connection gets its own task, which reads only the request line and
/// skips the headers. Answer picks the reply by path: the ids object, apps matching category_id and
/// app_type, or games other than current_game wrapped under "data", trimmed to limit. Any .png path
/// gets the same fixed bytes, and anything else gets a 404.
/// </summary>
public sealed class PromoServer : IDisposable
{
    static readonly byte[] BlankPng = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

    readonly TcpListener listener;
    readonly JsonElement data;

    public int Port { get; }

    /// <summary>Serves the given data file, promo.json beside the program by default.</summary>
    public PromoServer(int port = 0, string file = "promo.json")
    {
        data = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file))).RootElement;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        _ = Task.Run(Serve);
    }

    public static void Main(string[] args)
    {
        using PromoServer server = new PromoServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
        Console.WriteLine($"promo server on http://127.0.0.1:{server.Port}/ (use it as http_proxy)");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Dispose() => listener.Stop();

    async Task Serve()
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            _ = Task.Run(() => Handle(client));
        }
    }

    void Handle(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            string target = request.Length > 1 ? request[1] : "/";
            (int status, string type, byte[] body) = Answer(new Uri(target.StartsWith('/') ? "http://localhost" + target : target));
            byte[] head = Encoding.ASCII.GetBytes($"HTTP/1.1 {status} {(status == 200 ? "OK" : "Not Found")}\r\n" +
                $"Content-Type: {type}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
            stream.Write(head);
            stream.Write(body);
        }
    }

    (int, string, byte[]) Answer(Uri uri)
    {
        Dictionary<string, string> query = uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");
        string Query(string key) => query.GetValueOrDefault(key, "");
        switch (uri.AbsolutePath)
        {
            case "/marketing/app/get_id.php":
                return Json(data.GetProperty("ids").GetRawText());
            case "/game/index.php/json/app_list":
                return Json(List(data.GetProperty("apps").EnumerateArray().Where(a =>
                    Field(a, "category_id") == Query("category_id") && Field(a, "app_type") == Query("app_type")), Query("limit")));
            case "/games/index.php/json/app_list_filter":
                return Json("{\"data\": " + List(data.GetProperty("games").EnumerateArray().Where(g =>
                    Field(g, "package") != Query("current_game")), Query("limit")) + "}");
        }
        if (uri.AbsolutePath.EndsWith(".png")) return (200, "image/png", BlankPng);
        return (404, "text/plain", Encoding.UTF8.GetBytes("not found"));
    }

    static string Field(JsonElement e, string name) => e.TryGetProperty(name, out JsonElement v) ? v.GetString() : null;

    /// <summary>A JSON array of the items, at most limit of them when limit is a number.</summary>
    static string List(IEnumerable<JsonElement> items, string limit) =>
        "[" + string.Join(", ", (int.TryParse(limit, out int n) ? items.Take(n) : items).Select(i => i.GetRawText())) + "]";

    static (int, string, byte[]) Json(string text) => (200, "application/json", Encoding.UTF8.GetBytes(text));
}
