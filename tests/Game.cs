using System;
using System.IO;
using System.Text.RegularExpressions;
using io.topvpn.vpn_api;
using UnityEngine;
using Xunit;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Launches the example's scene on a new device, plays the commands and returns what it printed.
/// </summary>
public static class Game
{
    public static string Run(string commands, string company = "Mobile Hero ")
    {
        PlayerPrefs.DeleteAll();
        api.clear_selection();
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(commands));
        Program.Main(new[] { company, "com.example.fight", "Fight Game" });
        return output.ToString();
    }

    public static int Count(string output, string text)
    {
        return Regex.Matches(output, Regex.Escape(text)).Count;
    }
}
