/*
 * Every frame, shows btn1 and btn2 while any menu object is active and no deactivator is active in
 * the hierarchy, and hides them otherwise.
 */
using UnityEngine;

namespace GURLs
{
	public class ShowHide : MonoBehaviour 
	{

	    public GameObject[] menu;
	    public GameObject[] deactivators;
	    public GameObject btn1;
	    public GameObject btn2;
	    private bool showButtons;

	    void Update()
	    {
	        showButtons = false;

	        foreach (GameObject go in menu)
	        {
	            if (go != null && go.activeSelf)
	            {
	                showButtons = true;
	            }
	        }

	        // Runs after the menu check, so any visible deactivator overrides an active menu; it
	        // tests activeInHierarchy, while the menu loop tests only activeSelf.
	        foreach (GameObject go in deactivators)
	        {
	            if (go != null && go.activeInHierarchy)
	            {
	                showButtons = false;
	            }
	        }

	        // SetActive is called only when a button's state actually changes.
	        if (showButtons)
	        {
	            if (!btn1.activeSelf)
	            {
	                btn1.SetActive(true);
	            }
	            if (!btn2.activeSelf)
	            {
	                btn2.SetActive(true);
	            }
	        }
	        else
	        {
	            if (btn1.activeSelf)
	            {
	                btn1.SetActive(false);
	            }
	            if (btn2.activeSelf)
	            {
	                btn2.SetActive(false);
	            }
	        }
	    }
	}
}
