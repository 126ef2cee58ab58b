// The console host: dotnet run --project example. It builds the scene, runs frames continuously and
// reads one command a line from standard input (see Host.cs); the end of input quits.
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Engine.Init();
        SceneBuilder.Build();
        Host host = new Host();
        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lines.Add(line);
            }
            lines.Add("quit");
        });
        reader.IsBackground = true;
        reader.Start();
        while (true)
        {
            Engine.Frame(Host.FRAME);
            string command;
            if (lines.TryTake(out command, 15) && !host.Execute(command))
            {
                break;
            }
        }
    }
}
