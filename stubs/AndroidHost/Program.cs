// Stand-in for the phone: starts the app and reads one command a line from standard input (see Host.Commands).
using System;
using System.Reflection;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = new Host(Assembly.Load("Connect"));
            Console.Write(host.Start());
            string line;
            while (!host.Quit && (line = Console.ReadLine()) != null)
                Console.Write(host.Execute(line));
            return 0;
        }
    }
}
