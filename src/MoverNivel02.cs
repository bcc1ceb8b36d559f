using UnityEngine;

public class MoverNivel02 : MonoBehaviour {

    /// <summary>
    /// Fires for any collider entering the trigger, then loads Nivel02.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        //Responde ao Trigger de colisão
        Application.LoadLevel("Nivel02"); //Carrega o nivel chamado Nivel 02
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
