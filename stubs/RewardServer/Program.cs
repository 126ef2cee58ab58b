// Starts the reward-server stand-in: dotnet run --project stubs/RewardServer [port]
using System;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
        RewardServer server = new RewardServer(port);
        server.Start();
        Console.WriteLine("RewardServer stand-in on http://127.0.0.1:" + port + "/ (Ctrl+C stops it)");
        Thread.Sleep(Timeout.Infinite);
    }
}
