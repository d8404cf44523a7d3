/*
 * Stand-in for the updater that the update check starts (prog/Up/UpApp.exe), which can't be had
 * here: it records the arguments it got as a line in UpApp.log beside it, and exits.
 */
using System;
using System.IO;

public static class UpApp
{
    public static void Main(string[] args)
    {
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpApp.log"), string.Join(" ", args) + Environment.NewLine);
    }
}
