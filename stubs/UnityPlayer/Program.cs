// Stands in for the Unity player's start: UnityPlayer [--script FILE] [--no-stdin]. Boots the main scene,
// then runs frames while it takes command lines from the script, then from stdin, until quit or the end.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace UnityPlayer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string script = null;
            bool stdin = true;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--script" && i + 1 < args.Length) script = args[++i];
                else if (args[i] == "--no-stdin") stdin = false;
                else { Console.Error.WriteLine("usage: UnityPlayer [--script FILE] [--no-stdin]"); return 2; }
            }

            // the commands, in order: the script's lines, then stdin's; null marks the end
            BlockingCollection<string> lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                if (script != null)
                    foreach (string l in File.ReadAllLines(script)) lines.Add(l);
                if (stdin)
                {
                    string l;
                    while ((l = Console.ReadLine()) != null) lines.Add(l);
                }
                lines.Add(null);
            }) { IsBackground = true }.Start();

            Player player = new Player();
            player.Boot();
            while (!player.QuitRequested)
            {
                string line;
                while (lines.TryTake(out line))
                {
                    if (line == null || !player.RunCommand(line)) return 0;
                }
                player.Step();
            }
            return 0;
        }
    }
}
