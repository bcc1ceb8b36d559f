using UnityEngine;

// CLASS FOR BUTTONS THAT LOAD MENU GAMEOBJECT « 

public class LoadMenuOnClick : MonoBehaviour {

    public GameObject ligarMenu;

    public void LoadMenu(int level)
    {  
        // Flips the menu's current state, so each click shows or hides it.
        if (ligarMenu.activeSelf)
        {
            ligarMenu.SetActive(false);
        }
        else
        {
            ligarMenu.SetActive(true);
        }

        
    }
}
