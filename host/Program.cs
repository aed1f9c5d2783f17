// The phone's part on this machine: the program. It starts the app as the phone does, prints the
// screen, then reads commands from standard input, one a line, until "quit" or the input ends.
using System;
using System.Text;

namespace Norrerex.Sit.Mobile.Host
{
    public static class Program
    {
        public static int Main()
        {
            Console.OutputEncoding = Encoding.UTF8;
            Console.WriteLine("[host] starting the app; " + Commands.Help);
            var commands = new Commands(Phone.Launch());
            Commands.Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                if (!commands.Execute(line)) break;
            }
            Console.WriteLine("[host] quit");
            return 0;
        }
    }
}
