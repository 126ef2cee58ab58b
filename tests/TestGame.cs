using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using com.ootii.Messages;
using LitJson;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host's scene as the program does (server stand-in up), types commands and reads what they print.
/// </summary>
public static class TestGame
{
    static RewardServer server;
    static StringWriter captured;
    static bool initOk;
    static string configFile = Path.Combine(AppContext.BaseDirectory, "Resources", "config.json");

    /// <summary>
    /// A fresh scene with no saved data, once started; edits (a JSON object) change the settings file for this start.
    /// </summary>
    public static Host Start(string edits = null)
    {
        if (server == null)
        {
            server = new RewardServer(8642);
            try
            {
                server.Start();
            }
            catch (System.Net.HttpListenerException)
            {
                // The stand-in started by hand already serves the port.
            }
        }
        PlayerPrefs.DeleteAll();
        string original = File.ReadAllText(configFile);
        try
        {
            if (edits != null)
            {
                JsonData config = JsonMapper.ToObject(original);
                JsonData changes = JsonMapper.ToObject(edits);
                foreach (string key in changes.Keys)
                {
                    config[key] = changes[key];
                }
                File.WriteAllText(configFile, config.ToJson());
            }
            Engine.Init();
            SceneBuilder.Build();
        }
        finally
        {
            File.WriteAllText(configFile, original);
        }
        // The game has started once its switch list is in (or failed) and INIT_OK is sent.
        initOk = false;
        MessageDispatcher.AddListener(Events.INIT_OK, OnInitOk);
        WaitFor(() => initOk);
        MessageDispatcher.RemoveListener(Events.INIT_OK, OnInitOk);
        return new Host();
    }

    static void OnInitOk(IMessage message)
    {
        initOk = true;
    }

    /// <summary>
    /// Runs the command lines and returns what was printed meanwhile.
    /// </summary>
    public static string Run(this Host host, params string[] lines)
    {
        return Capture(() =>
        {
            foreach (string line in lines)
            {
                host.Execute(line);
                Engine.Frame(Host.FRAME);
            }
        });
    }

    public static string Capture(Action body)
    {
        TextWriter console = Console.Out;
        StringWriter output = captured = new StringWriter();
        Console.SetOut(output);
        try
        {
            body();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Whether the capture under way has printed the text.
    /// </summary>
    public static bool Printed(string text)
    {
        return captured.ToString().Contains(text);
    }

    /// <summary>
    /// Runs frames until done (a reply came back), five seconds at most.
    /// </summary>
    public static void WaitFor(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 5000)
        {
            Thread.Sleep(5);
            Engine.Frame(Host.FRAME);
        }
        Assert.True(done(), "timed out");
    }

    public static T Get<T>(string path)
    {
        return Host.Find(path).GetComponent<T>();
    }
}
