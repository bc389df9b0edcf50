using UnityEngine;
using io.topvpn.vpn_api;

public class Luminati : MonoBehaviour
{
    [SerializeField]
    GameObject settingsWindow;

    [SerializeField]
    GameObject activeIndicator;

    [SerializeField]
    string tosLink;

    /// <summary>
    /// Init runs only for NO_CHOICE (with dialog) or PEERING (without). Any other stored choice
    /// skips init this session.
    /// </summary>
    void Start()
    {
        api.dialog_type = api.DIALOG_TYPE.TOS_AND_OPTION;
        api.btn_peer_txt = api.BTN_PEER_TXT.NO_INSTALL;
        api.btn_not_peer_txt = api.BTN_NOT_PEER_TXT.NO_INSTALL;
        api.tos_link = tosLink;

        // Register a callback function that gets a message when user make a choice
        api.selection_listener = delegate(int choice)
        {
            Debug.Log("Hola: user selected " + api.CHOICE[choice]);
            if (activeIndicator != null)
                activeIndicator.SetActive(choice == (int) api.CHOICE.PEERING);
        };

        // if this is the user's first time opening the game - par choice has'nt been made yet
        if (api.user_selection == (int) api.CHOICE.NO_CHOICE)
        {
            Debug.Log("Hola: start app, api.get_user_selection() == 0, init native window");
            api.init(true);
        } // if this is NOT the fist time she/he opens the game and peering was chosen, dialog will not show, par will be activated.
        // if user wishes, she/he can return to select a different choice by calling api.clear_selection()
        else if (api.user_selection == (int) api.CHOICE.PEERING)
        {
            Debug.Log("Hola: start app, api.get_user_selection() == 1, start");
            api.init(false);
        }
    }

    public void ButtonSettings()
    {
        if (settingsWindow != null)
            settingsWindow.SetActive(true);

        // Refreshes from the stored choice, because the listener fires only when a choice is made.
        if (activeIndicator != null)
            activeIndicator.SetActive(api.user_selection == (int) api.CHOICE.PEERING);
    }

    public void ButtonOnOff()
    {
        // Passes true, as on first launch, so the choice dialog is offered again.
        api.init(true);
    }

    public void ButtonClearSelection()
    {
        api.clear_selection();
    }
}
