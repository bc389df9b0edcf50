// Stand-in for GBNHZ, the game's ad service, which is not rebuilt here: GBNHZshow shows (prints)
// an ad, and GBNHZinit tells its listeners when the host says the service has answered its load.
using System;
using UnityEngine;

public class GBNHZshow
{
    public static readonly GBNHZshow Instance = new GBNHZshow();

    public void Show(string placement)
    {
        Debug.Log("Ad shown: " + placement);
    }
}

public static class GBNHZinit
{
    static event Action<bool> onLoad;

    public static void AddOnLoadListener(Action<bool> listener)
    {
        onLoad += listener;
    }

    public static void RemoveOnLoadListener(Action<bool> listener)
    {
        onLoad -= listener;
    }

    /// <summary>
    /// The ad service answers its load: each listener registered now gets the result.
    /// </summary>
    public static void Load(bool ok)
    {
        if (onLoad != null)
            onLoad(ok);
    }
}
