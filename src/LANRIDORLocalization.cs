using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's text table, loaded once from Resources/LANRIDORLocalization.txt: a line a key, the key
/// followed by its texts, separated by tabs.
/// </summary>
public class LANRIDORLocalization
{
    private static LANRIDORLocalization instance;
    private Dictionary<string, string[]> texts = new Dictionary<string, string[]>();

    public static LANRIDORLocalization Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LANRIDORLocalization();
            }
            return instance;
        }
    }

    private LANRIDORLocalization()
    {
        foreach (string line in Resources.Load<TextAsset>("LANRIDORLocalization").text.Split('\n'))
        {
            string[] fields = line.TrimEnd('\r').Split('\t');
            texts[fields[0]] = fields[1..];
        }
    }

    /// <summary>
    /// n selects among the texts stored under key, 0 being the first.
    /// </summary>
    public string GetText(string key, int n)
    {
        return texts[key][n];
    }
}
