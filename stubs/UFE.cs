// Stand-in for UFE, the fighting engine (an asset-store engine that no registry serves): only
// the members the game calls. Player 1's life at the fight's end is the host's to set.
using UnityEngine;

public class UFE
{
    public class Player
    {
        public float currentLifePoints;
    }

    static Player player1 = new Player();

    public static Player GetPlayer1()
    {
        return player1;
    }

    public static void EndGame()
    {
        Debug.Log("UFE: fight ended");
    }
}
