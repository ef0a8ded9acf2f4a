// The start: plays Unity's part for the app's scripts. It starts the sign-in and pay service's
// stand-in, opens the scene named by the argument (scene 0 without one) and runs the commands read
// from standard input, until that ends or the app quits.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        using var server = new ApiServer();
        HttpClient.DefaultProxy = new WebProxy(server.ProxyAddress);
        Scenes.Register();
        object scene = args.Length == 0 ? 0 : Host.Scenes.Any(s => s.name == args[0]) || !int.TryParse(args[0], out int index) ? args[0] : index;
        if (!Host.Open(scene))
            return 1;
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
            Player.Execute(line);
        return 0;
    }
}
