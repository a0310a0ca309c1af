using System;

/// <summary>Starts the game as the Unity player would and reads the host's commands from standard input.</summary>
public static class Program
{
    public static int Main(string[] args)
    {
        var game = GameHost.Boot(null, Console.WriteLine);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            game.Do(line);
            if (UnityEngine.Application.Quitting) break;
        }
        return 0;
    }
}
