// The host program: Unity's part, played by a console. It builds each scene in code when it is loaded and drives
// it from typed commands, one a line, read from a script file or standard input.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        TextReader input = Console.In;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--prefs" && i + 1 < args.Length)
            {
                PlayerPrefs.UseFile(args[++i]);
            }
            else if (args[i] == "--seed" && i + 1 < args.Length)
            {
                UnityEngine.Random.InitState(int.Parse(args[++i]));
            }
            else
            {
                input = new StreamReader(args[i]);
            }
        }

        Host.Start();
        SceneManager.LoadScene("Menu");
        Host.Frames(1);

        string line;
        while ((line = input.ReadLine()) != null)
        {
            if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#"))
            {
                Console.WriteLine("> " + line.Trim());
                Host.Run(line);
            }
        }
        PlayerPrefs.Save();
    }
}
