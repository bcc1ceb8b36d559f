/*
 * Steps an intro screen through two text pages before revealing the main buttons: Start shows the
 * title, the first page and the continue button, and each Botao_Continuar call advances one step.
 */
using UnityEngine;

public class Save00_controloMenu : MonoBehaviour {

    public GameObject obj_botao_pricipal;
    public GameObject obj_botao_principal_menu;
    public GameObject obj_botao_continuar;
    public GameObject obj_titulo;
    public GameObject obj_texto01;
    public GameObject obj_texto02;

	// Use this for initialization
	void Start () {

        obj_botao_pricipal.SetActive(false);
        obj_botao_principal_menu.SetActive(false);
        obj_botao_continuar.SetActive(true);
        obj_titulo.SetActive(true);
        obj_texto01.SetActive(true);
        obj_texto02.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void Botao_Continuar()
    {
        // First press swaps the first text for the second.
        if (obj_texto01.activeSelf)
        {
            obj_texto01.SetActive(false);
            obj_texto02.SetActive(true);
        }
        else if (obj_texto02.activeSelf)
        {
            // Second press hides all text, the title and the continue button, and shows both main
            // buttons; later presses change nothing.
            obj_texto01.SetActive(false);
            obj_texto02.SetActive(false);
            obj_titulo.SetActive(false);
            obj_botao_pricipal.SetActive(true);
            obj_botao_continuar.SetActive(false);
            obj_botao_principal_menu.SetActive(true);
            

        }

    }
}
