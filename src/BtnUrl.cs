/*
 * Opens store and publisher pages from UI buttons, keyed on a normalized form of
 * Application.companyName built in Start. OpenPolicy maps that key to a privacy-policy page.
 * OpenGameURL opens either this game's own store listing or, when isMoreGames is set, the
 * publisher's developer page. Each method picks one URL through a switch and passes it to
 * Application.OpenURL, so both depend on Start having run first.
 */
using UnityEngine;

public class BtnUrl : MonoBehaviour
{
    /// <summary>
    /// Set per button in the Inspector: false opens this game's own listing, true opens the
    /// publisher's catalogue.
    /// </summary>
    [SerializeField]
    bool isMoreGames;
    /// <summary>
    /// Lower-case, trimmed, space-free company key; it stays null until Start runs, and a null key
    /// matches no named case in either method.
    /// </summary>
    private string companyName;

    public void Start()
    {
        // For example, a company name " Some Studio " becomes "somestudio", which is the form
        // every case label is written in.
        this.companyName = Application.companyName.ToLower().Trim().Replace(" ", string.Empty);
    }

    /// <summary>
    /// Looks up the privacy-policy page for the company key; some entries use http and others
    /// https, and each string is opened exactly as written.
    /// </summary>
    public void OpenPolicy()
    {
        // Stays string.Empty for any key without a case below.
        string url = string.Empty;

        // Labels must equal the normalized key exactly, so a label holding a capital letter or a
        // space could never match.
        switch (companyName)
        {
            // Each case sets one URL and breaks; the labels are distinct, so their order has no
            // effect.
            case "mobilehero":
                url = "https://publisher01.example/privacy-policy";
                break;
            case "assassinrevenge":
                url = "http://publisher02.example/privacy-policy";
                break;
            case "bigmadgames":
                url = "https://publisher03.example/privacy-policy";
                break;
            case "brosgames":
                url = "https://publisher04.example/privacy-policy";
                break;
            case "cartoonworldgames":
                url = "https://publisher05.example/privacy-policy";
                break;
            case "clickbangplay":
                url = "https://publisher06.example/privacy-policy";
                break;
            case "furygamesteam":
                url = "http://publisher07.example/privacy-policy";
                break;
            case "epicmobilestudio":
                url = "https://publisher08.example/privacy-policy";
                break;
            case "gamesarcade":
                url = "http://publisher09.example/privacy-policy";
                break;
            case "gamingfever":
                url = "https://publisher10.example/privacy-policy";
                break;
            case "lanridor":
                url = "http://publisher11.example/privacy-policy";
                break;
            case "goreality":
                url = "https://publisher12.example/privacy-policy";
                break;
            case "infinitylanestudio":
                url = "https://publisher13.example/privacy-policy";
                break;
            case "innovategames":
                url = "https://publisher14.example/privacy-policy";
                break;
            case "lifesimgames":
                url = "https://publisher15.example/privacy-policy";
                break;
            case "mypocketgames":
                url = "http://publisher16.example/privacy-policy";
                break;
            case "pixelisland":
                url = "https://publisher17.example/privacy-policy";
                break;
            case "playunit":
                url = "https://publisher18.example/privacy-policy";
                break;
            case "playmechanics":
                url = "http://publisher19.example/privacy-policy";
                break;
            case "powergaming":
                url = "https://publisher20.example/privacy-policy";
                break;
            case "princessdiarygames":
                url = "http://publisher21.example/privacy-policy";
                break;
            case "supersportteam":
                url = "https://publisher22.example/privacy-policy";
                break;
            case "taigagames":
                url = "https://publisher23.example/privacy-policy";
                break;
            case "triggerteam":
                url = "http://publisher24.example/privacy-policy";
                break;
            case "virtual3dworlds":
                url = "https://publisher25.example/privacy-policy";
                break;
            case "vrhero":
                url = "https://publisher26.example/privacy-policy";
                break;
            case "wildanimalsclan":
                url = "http://publisher27.example/privacy-policy";
                break;
            case "wildanimalslife":
                url = "https://publisher28.example/privacy-policy";
                break;
            case "wonderanimals":
                url = "https://publisher29.example/privacy-policy";
                break;
            case "worldofcubes":
                url = "https://publisher30.example/privacy-policy";
                break;
        }

        // Application.OpenURL hands the string to the operating system, which picks the app or
        // browser that handles its scheme.
        Application.OpenURL(url);
    }

    /// <summary>
    /// Builds either this game's store link from Application.bundleIdentifier or a fixed publisher
    /// page, depending on isMoreGames.
    /// </summary>
    public void OpenGameURL()
    {
        string url = string.Empty;

        // Only this branch has a default, so every key gets a link here, while the more-games
        // branch leaves unlisted keys empty.
        if (!isMoreGames)
        {
            switch (companyName)
            {
                case "amazinggames":
                    // Amazon Appstore link to this app, chosen only for the one key that publishes
                    // there.
                    url = "http://www.amazon.com/gp/mas/dl/android?p=" + Application.bundleIdentifier;
                    break;
                default:
                    url = "market://details?id=" + Application.bundleIdentifier;
                    break;
            }
        }
        else
        {
            // Google Play developer pages, plus an Amazon search for the Amazon key; this list and
            // the policy list do not hold the same keys, so a key can resolve from one button and
            // not from the other.
            switch (companyName)
            {
                case "amazinggames":
                    // A fixed Amazon search whose query filters the results down to that
                    // publisher's apps.
                    url = "http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=Publisher00&node=2350149011";
                    break;
                case "mobilehero":
                    url = "https://play.google.com/store/apps/developer?id=Publisher01";
                    break;
                case "assassinrevenge":
                    url = "https://play.google.com/store/apps/developer?id=Publisher02";
                    break;
                case "bigmadgames":
                    url = "https://play.google.com/store/apps/developer?id=Publisher03";
                    break;
                case "brosgames":
                    url = "https://play.google.com/store/apps/developer?id=Publisher04";
                    break;
                case "cartoonworldgames":
                    url = "https://play.google.com/store/apps/developer?id=Publisher05";
                    break;
                case "clickbangplay":
                    url = "https://play.google.com/store/apps/developer?id=Publisher06";
                    break;
                case "furygamesteam":
                    url = "https://play.google.com/store/apps/developer?id=Publisher07";
                    break;
                case "epicmobilestudio":
                    url = "https://play.google.com/store/apps/developer?id=Publisher08";
                    break;
                case "gamesarcade":
                    url = "https://play.google.com/store/apps/developer?id=Publisher09";
                    break;
                case "gamingfever":
                    url = "https://play.google.com/store/apps/developer?id=Publisher10";
                    break;
                case "lanridor":
                    url = "https://play.google.com/store/apps/developer?id=Publisher11";
                    break;
                case "goreality":
                    url = "https://play.google.com/store/apps/developer?id=Publisher12";
                    break;
                case "infinitylanestudio":
                    url = "https://play.google.com/store/apps/developer?id=Publisher13";
                    break;
                case "lifesimgames":
                    url = "https://play.google.com/store/apps/developer?id=Publisher15";
                    break;
                case "mypocketgames":
                    url = "https://play.google.com/store/apps/developer?id=Publisher16";
                    break;
                case "pixelisland":
                    url = "https://play.google.com/store/apps/developer?id=Publisher17";
                    break;
                case "playunit":
                    url = "https://play.google.com/store/apps/developer?id=Publisher18";
                    break;
                case "playmechanics":
                    url = "https://play.google.com/store/apps/developer?id=Publisher19";
                    break;
                case "powergaming":
                    url = "https://play.google.com/store/apps/developer?id=Publisher20";
                    break;
                case "princessdiarygames":
                    url = "https://play.google.com/store/apps/developer?id=Publisher21";
                    break;
                case "supersportteam":
                    // This entry uses the numeric dev?id form of the developer page instead of
                    // developer?id with a name.
                    url = "https://play.google.com/store/apps/dev?id=0000000000000000022";
                    break;
                case "taigagames":
                    url = "https://play.google.com/store/apps/developer?id=Publisher23";
                    break;
                case "triggerteam":
                    url = "https://play.google.com/store/apps/developer?id=Publisher24";
                    break;
                case "virtual3dworlds":
                    url = "https://play.google.com/store/apps/developer?id=Publisher25";
                    break;
                case "vrhero":
                    url = "https://play.google.com/store/apps/developer?id=Publisher26";
                    break;
                case "wildanimalsclan":
                    url = "https://play.google.com/store/apps/developer?id=Publisher27";
                    break;
                case "wildanimalslife":
                    url = "https://play.google.com/store/apps/developer?id=Publisher28";
                    break;
                case "wonderanimals":
                    url = "https://play.google.com/store/apps/developer?id=Publisher29";
                    break;
                case "worldofcubes":
                    // The numeric dev?id form again, as in the earlier entry that uses it.
                    url = "https://play.google.com/store/apps/dev?id=0000000000000000030";
                    break;
                // Keys from here to the end of the switch have no privacy-policy case, so
                // OpenPolicy finds no page for them.
                case "nolimitaction":
                    url = "https://play.google.com/store/apps/developer?id=Publisher31";
                    break;
                case "virtualanimalsworld":
                    url = "https://play.google.com/store/apps/developer?id=Publisher32";
                    break;
                case "colourfullab":
                    url = "https://play.google.com/store/apps/developer?id=Publisher33";
                    break;
                case "smartgameslab":
                    url = "https://play.google.com/store/apps/developer?id=Publisher34";
                    break;
                case "mobilesimuniverse":
                    url = "https://play.google.com/store/apps/developer?id=Publisher35";
                    break;
                case "epicbattlestudio":
                    url = "https://play.google.com/store/apps/developer?id=Publisher36";
                    break;
                case "craftworldteam":
                    url = "https://play.google.com/store/apps/developer?id=Publisher37";
                    break;
                case "pocketsportslife":
                    url = "https://play.google.com/store/apps/developer?id=Publisher38";
                    break;
                case "pocketgamestycoon":
                    url = "https://play.google.com/store/apps/developer?id=Publisher39";
                    break;
                case "animalswildlifestudio":
                    url = "https://play.google.com/store/apps/developer?id=Publisher40";
                    break;
            }
        }

        // Opens the chosen link through the same operating-system hand-off as OpenPolicy.
        Application.OpenURL(url);
    }
}
