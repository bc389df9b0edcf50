// Stand-in for the game's analytics client, which is not rebuilt here: it sends (prints) events.
using UnityEngine;

public class LANRIDORFlurry : MonoBehaviour
{
    public void pSetEventStr(string name)
    {
        Debug.Log("Analytics event: " + name);
    }
}
