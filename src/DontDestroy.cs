/*
 * Keeps the GameObject carrying this component alive across scene loads.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {

	void Start () {
        DontDestroyOnLoad(gameObject);
	}
}
