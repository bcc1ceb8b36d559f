using UnityEngine;

// CLASS FOR BUTTONS THAT LOAD SCENE AND ACTIVE GAMEOBJECT « 

public class LoadSceneOnClick : MonoBehaviour {

    public GameObject loadingImage;
    public GameObject DesabilitarMenu;

    public int SceneACarregar;

    /// <summary>
    /// Shows the loading image and hides the menu before loading SceneACarregar by build index.
    /// </summary>
    public void LoadScene(int level)
    {
        loadingImage.SetActive(true);

        DesabilitarMenu.SetActive(false);

        Application.LoadLevel(SceneACarregar);
    }
}
