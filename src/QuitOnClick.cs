/*
 * Exposes a public method that closes the running application.
 */
using UnityEngine;

public class QuitOnClick : MonoBehaviour {

    public void Quit()
    {
        Application.Quit();
    }
}
