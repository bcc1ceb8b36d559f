using UnityEngine;

public class MoverNivel01 : MonoBehaviour {

    /// <summary>
    /// Fires for any collider entering the trigger, then loads Save_01.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        //Responde ao Trigger de colisão
        Application.LoadLevel("Save_01"); //Carrega o nivel chamado Save_01
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
