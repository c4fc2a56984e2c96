/*
 * Drives the game from the console: one frame and a Show, then each typed line goes to Run until
 * quit or end of input.
 */
using System;

public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        var host = new Host(Console.Out);
        host.Frames(1);
        host.Show();
        string line;
        while (!host.Quit && (line = Console.ReadLine()) != null) host.Run(line);
    }
}
