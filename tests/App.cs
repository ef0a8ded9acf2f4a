using System;
using System.IO;
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scenes and commands, with the service's stand-in behind the proxy.</summary>
public static class App
{
    public const string Unpaid = "13800138000";
    public const string Paid = "13900139000";

    static ApiServer server;

    public static ApiServer Server
    {
        get
        {
            if (server == null)
            {
                server = new ApiServer();
                server.SetExpiry(Paid, new DateTime(2030, 1, 1));
                HttpClient.DefaultProxy = new WebProxy(server.ProxyAddress);
                Scenes.Register();
            }
            return server;
        }
    }

    public static void Open(string scene)
    {
        _ = Server;
        Assert.True(Host.Open(scene));
    }

    /// <summary>Runs the commands and gives back what was logged meanwhile.</summary>
    public static string Run(params string[] lines)
    {
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try
        {
            foreach (string line in lines)
                Player.Execute(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    /// <summary>Signs in from a fresh login screen and gives back what was logged meanwhile.</summary>
    public static string LogIn(string phoneNumber)
    {
        Open("Login");
        return Run("type PhoneInput " + phoneNumber, "send Login jtos", "send Login MloginStart", "wait 1");
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static bool Shown(string name) => GameObject.Find(name) != null;
}
