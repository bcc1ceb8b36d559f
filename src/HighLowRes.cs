/*
 * Swaps between two sets of terrain, light and water objects, using which of the two buttons is
 * active as the record of the current mode.
 */
using UnityEngine;

public class HighLowRes : MonoBehaviour {

    public GameObject BotaoHighRes;
    public GameObject BotaoLowRes;

    public GameObject Terreno_HighRes;
    public GameObject Terreno_LowRes;

    public GameObject Luz_HighRes;
    public GameObject Luz_LowRes;

    public GameObject Agua_HighRes;
    public GameObject Agua_LowRes;
    

    public void ComutaRes(int level)
    {
        // If the high-res button is showing, switch to the low-res objects and show the low-res
        // button instead.
        if (BotaoHighRes.activeSelf)
        {
            BotaoHighRes.SetActive(false);
            BotaoLowRes.SetActive(true);
            Terreno_LowRes.SetActive(true);
            Terreno_HighRes.SetActive(false);
            Luz_LowRes.SetActive(true);
            Luz_HighRes.SetActive(false);
            Agua_LowRes.SetActive(true);
            Agua_HighRes.SetActive(false);


        }
        else
        {
            // Otherwise restore the high-res objects and button, so repeated calls alternate.
            BotaoHighRes.SetActive(true);
            BotaoLowRes.SetActive(false);
            Terreno_LowRes.SetActive(false);
            Terreno_HighRes.SetActive(true);
            Luz_LowRes.SetActive(false);
            Luz_HighRes.SetActive(true);
            Agua_LowRes.SetActive(false);
            Agua_HighRes.SetActive(true);

        }
       
    }
}
