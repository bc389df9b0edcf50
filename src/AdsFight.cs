/*
 * Results panel that, each time it is enabled, shows an ad, judges the fight by player 1's
 * remaining life, shows victory or defeat text and adds a reward scaled by enemy level to saved
 * money; LoadLevel ends the fight before switching scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsFight : MonoBehaviour
{
    public Text fightInfo;
    public Text rewardText;
    private int reward;

    void OnEnable()
    {
        LANRIDORFlurry flurry = FindObjectOfType<LANRIDORFlurry>();
        GBNHZshow.Instance.Show("win");

        if (UFE.GetPlayer1().currentLifePoints > 0)
        {
            if (flurry != null)
            {
                flurry.pSetEventStr("Win Level 0");
            }

            fightInfo.text = LANRIDORLocalization.Instance.GetText("BattleVictory", 0);
            // A win pays 40 + 10 per enemy level, so level 3 gives 70; a loss pays ceil(10 + 2.5 ×
            // level), so level 3 gives 17.5 rounded up to 18.
            reward = 40 + PlayerPrefs.GetInt("enemyLvl") * 10;
        }
        else
        {
            if (flurry != null)
            {
                flurry.pSetEventStr("Lose Level 0");
            }

            fightInfo.text = LANRIDORLocalization.Instance.GetText("BattleDefeat", 0);
            reward = Mathf.CeilToInt(10f + PlayerPrefs.GetInt("enemyLvl") * 2.5f);
        }

        rewardText.text = LANRIDORLocalization.Instance.GetText("BattleReward", 0) + ": " + reward.ToString();
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward);
    }

    public void LoadLevel(int id)
    {
        UFE.EndGame();
        Application.LoadLevel(id);
    }

}
