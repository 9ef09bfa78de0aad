// Stand-in for the phone: starts the app and reads one command a line from standard input (see Host.Commands);
// between commands the app keeps running (its main-thread queue and timers), as on a phone.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            var host = new Host(Assembly.Load("Connect"));
            Console.Write(host.Start());
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string read;
                while ((read = Console.ReadLine()) != null)
                    lines.Add(read);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            while (!host.Quit)
            {
                string line = null;
                AndroidPlatform.RunUntil(() => lines.TryTake(out line) || lines.IsCompleted, TimeSpan.FromMilliseconds(100));
                if (line != null)
                    Console.Write(host.Execute(line));
                else if (lines.IsCompleted)
                    break;
            }
            return 0;
        }
    }
}
