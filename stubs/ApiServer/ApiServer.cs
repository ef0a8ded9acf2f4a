// Stand-in for the app's sign-in and pay service at http://api.example/: an HttpListener on a free
// port, for any host, that the scripts reach when HttpClient's proxy points at ProxyAddress. It signs
// users in with the app's AES protocol and makes pay orders, but takes no payment: an account stays
// unpaid (no expiry) unless a test calls SetExpiry.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

public sealed class ApiServer : IDisposable
{
    // The scripts' key, padded to 16 characters as Login.GetKey pads it, and their IV.
    static readonly byte[] Key = Encoding.UTF8.GetBytes("YOUR_AES_KEYYOUR");
    static readonly byte[] IV = Encoding.UTF8.GetBytes("YOUR_AES_IV_HERE");

    readonly HttpListener listener = new HttpListener();
    readonly ConcurrentDictionary<string, long> expiries = new ConcurrentDictionary<string, long>();

    public ApiServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add($"http://*:{Port}/");
        listener.Start();
        Task.Run(Serve);
    }

    public int Port { get; }

    public string ProxyAddress => $"http://127.0.0.1:{Port}/";

    /// <summary>Gives the account of that number an expiry, so that it counts as paid.</summary>
    public void SetExpiry(string phoneNumber, DateTime expiry) =>
        expiries[phoneNumber] = (long)(expiry - new DateTime(1970, 1, 1)).TotalMilliseconds;

    public void Dispose() => listener.Close();

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            var form = body.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split('=', 2))
                .ToDictionary(pair => WebUtility.UrlDecode(pair[0]), pair => WebUtility.UrlDecode(pair.Length > 1 ? pair[1] : ""));
            string reply = context.Request.Url.AbsolutePath.ToLowerInvariant() switch
            {
                "/api/users/login" => Login(form.GetValueOrDefault("Params", "")),
                "/api/alipay/alipaysignstring" => Reply(1, "OK", $"\"out_trade_no={NewOrder()}&product_id={form.GetValueOrDefault("Id")}&quantity={form.GetValueOrDefault("ProductNum")}\""),
                "/api/weixinpay/weixinpaysignstring" => Reply(1, "OK", $"{{\"prepayid\":\"wx{NewOrder()}\",\"productid\":\"{form.GetValueOrDefault("Id")}\",\"quantity\":\"{form.GetValueOrDefault("ProductNum")}\"}}"),
                _ => null
            };
            context.Response.StatusCode = reply == null ? 404 : 200;
            byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "Not Found");
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }
    }

    /// <summary>Params is the AES of a JSON that holds PhoneNumber: the app's login JSON, or user info given out before.</summary>
    string Login(string parameters)
    {
        string phoneNumber;
        try
        {
            using var aes = Aes.Create();
            byte[] cipher = Convert.FromBase64String(parameters);
            byte[] plain = aes.CreateDecryptor(Key, IV).TransformFinalBlock(cipher, 0, cipher.Length);
            phoneNumber = JsonDocument.Parse(plain).RootElement.GetProperty("PhoneNumber").GetString();
        }
        catch (Exception)
        {
            return Reply(0, "登录失败。", "\"\"");
        }
        string expiry = expiries.TryGetValue(phoneNumber, out long milliseconds) ? $"\"\\/Date({milliseconds})\\/\"" : "null";
        string user = $"{{\"PhoneNumber\":\"{phoneNumber}\",\"ExpiryDate\":{expiry},\"LastLoginTime\":\"\\/Date({DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()})\\/\"}}";
        using var encryption = Aes.Create();
        byte[] bytes = Encoding.UTF8.GetBytes(user);
        return Reply(1, "登录成功。", "\"" + Convert.ToBase64String(encryption.CreateEncryptor(Key, IV).TransformFinalBlock(bytes, 0, bytes.Length)) + "\"");
    }

    static string Reply(int state, string message, string data) =>
        $"{{\"State\":{state},\"Msg\":\"{message}\",\"Data\":{data},\"BackUrl\":\"\",\"IsActivation\":false}}";

    static string NewOrder() => DateTime.UtcNow.Ticks.ToString();
}
