// Stand-in for io.topvpn.vpn_api, the peer-network SDK, which talks to its own network and is not
// served here: a consent dialog that prints itself, and the stored choice, kept in memory as the
// device keeps it over a restart. The host gives the user's answer with choose.
using System;
using UnityEngine;

namespace io.topvpn.vpn_api
{
    public static class api
    {
        public enum DIALOG_TYPE { TOS_AND_OPTION }
        public enum BTN_PEER_TXT { NO_INSTALL }
        public enum BTN_NOT_PEER_TXT { NO_INSTALL }

        public class Choices
        {
            public enum Names { NO_CHOICE, PEERING, NOT_PEERING }

            public readonly Names NO_CHOICE = Names.NO_CHOICE;
            public readonly Names PEERING = Names.PEERING;

            public string this[int choice]
            {
                get { return ((Names) choice).ToString(); }
            }
        }

        public static readonly Choices CHOICE = new Choices();
        public static DIALOG_TYPE dialog_type;
        public static BTN_PEER_TXT btn_peer_txt;
        public static BTN_NOT_PEER_TXT btn_not_peer_txt;
        public static string tos_link;
        public static Action<int> selection_listener;
        public static int user_selection;
        static bool dialog_open;

        public static void init(bool show_dialog)
        {
            dialog_open = show_dialog;
            if (show_dialog)
                Debug.Log("Peer SDK dialog " + dialog_type + ": ToS " + tos_link + ", buttons " + btn_peer_txt + " / " + btn_not_peer_txt);
            else
                Debug.Log("Peer SDK: peering started");
        }

        /// <summary>
        /// The user's answer in the open dialog.
        /// </summary>
        public static void choose(int choice)
        {
            if (!dialog_open)
            {
                Debug.Log("Peer SDK: no dialog is open");
                return;
            }
            dialog_open = false;
            user_selection = choice;
            selection_listener(choice);
        }

        public static void clear_selection()
        {
            user_selection = (int) CHOICE.NO_CHOICE;
        }
    }
}
