/*
 * Star-rating panel: pressing a star lights the first n of five, then sends the player to a store
 * page or a feedback e-mail, depending on the score and the company. Disabling the panel clears
 * the stars. GetEmail maps the normalized company name to the address used for low-score feedback
 * mail.
 */
using UnityEngine;

public class RateAs : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays of lit and unlit star objects, indexed 0 to 4; every loop reaches index 4,
    /// so each array needs at least five entries.
    /// </summary>
    public GameObject[] starsOn;
    public GameObject[] starsOff;

    /// <summary>
    /// Resets all five stars to unlit whenever the panel is hidden, so it opens blank the next
    /// time.
    /// </summary>
    void OnDisable()
    {
        for (int i = 0; i < 5; i++)
        {
            starsOn[i].SetActive(false);
            starsOff[i].SetActive(true);
        }

    }

    void Awake()
    {
    }

    /// <summary>
    /// Normalizes the company name the same way as the URL button script, so " Some Studio "
    /// becomes "somestudio", then reuses the same variable to hold the resulting address.
    /// </summary>
    string GetEmail()
    {
        string CP = Application.companyName.ToLower().Trim().Replace(" ", string.Empty);

        switch (CP)
        {
            case "mobilehero":
                CP = "publisher01@mail.example";
                break;
            case "assassinrevenge":
                CP = "publisher02@mail.example";
                break;
            case "bigmadgames":
                CP = "publisher03@mail.example";
                break;
            case "brosgames":
                CP = "publisher04@mail.example";
                break;
            case "cartoonworldgames":
                CP = "publisher05@mail.example";
                break;
            case "clickbangplay":
                CP = "publisher06@mail.example";
                break;
            case "furygamesteam":
                CP = "publisher07@mail.example";
                break;
            case "gamesarcade":
                CP = "publisher09@mail.example";
                break;
            case "gamingfever":
                CP = "publisher10@mail.example";
                break;
            case "lanridor":
                CP = "publisher11@mail.example";
                break;
            case "goreality":
                CP = "publisher12@mail.example";
                break;
            case "infinitylanestudio":
                CP = "publisher13@mail.example";
                break;
            case "innovategames":
                CP = "publisher14@mail.example";
                break;
            case "lifesimgames":
                CP = "publisher15@mail.example";
                break;
            case "mypocketgames":
                CP = "publisher16@mail.example";
                break;
            case "pixelisland":
                CP = "publisher17@mail.example";
                break;
            case "playunit":
                CP = "publisher18@mail.example";
                break;
            case "playmechanics":
                CP = "publisher19@mail.example";
                break;
            case "powergaming":
                CP = "publisher20@mail.example";
                break;
            case "princessdiarygames":
                CP = "publisher21@mail.example";
                break;
            case "supersportteam":
                CP = "publisher22@mail.example";
                break;
            case "taigagames":
                CP = "publisher23@mail.example";
                break;
            case "triggerteam":
                CP = "publisher24@mail.example";
                break;
            case "virtual3dworlds":
                CP = "publisher25@mail.example";
                break;
            case "vrhero":
                CP = "publisher26@mail.example";
                break;
            case "wildanimalsclan":
                CP = "publisher27@mail.example";
                break;
            case "wildanimalslife":
                CP = "publisher28@mail.example";
                break;
            case "wonderanimals":
                CP = "publisher29@mail.example";
                break;
            case "worldofcubes":
                CP = "publisher30@mail.example";
                break;
            case "epicmobilestudio":
                CP = "publisher08@mail.example";
                break;
            // Any other key returns string.Empty.
            default:
                CP = string.Empty;
                break;
        }
		return CP;
    }

    public void RateAsButton(int n)
    {
        for (int i = 0; i < n; i++)
        {
            starsOn[i].SetActive(true);
            starsOff[i].SetActive(false);
        }

        // Starts at n, so the two loops cover all five slots with no overlap.
        for (int i = n; i < 5; i++)
        {
            starsOn[i].SetActive(false);
            starsOff[i].SetActive(true);
        }

        // Compares the raw company name against two exact spellings instead of normalizing it, and
        // runs before the score check, so for that company every rating opens the Amazon listing.
        if (Application.companyName == "Amazing Games" || Application.companyName == "AmazingGames")
        {
            Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=" + Application.bundleIdentifier);
        }
        else
        {
            // Scores below 4 go to e-mail feedback, and scores of 4 or 5 go to the Google Play
            // listing.
            if (n < 4)
            {
                Application.OpenURL("mailto:" + GetEmail() + "?subject=" + Application.productName + "&body=I rate this game at " + n.ToString());
            }
            else
            {
                Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
            }
        }
    }
}
