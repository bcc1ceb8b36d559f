/*
 * Spins its object 15, 30 and 45 degrees per second about X, Y, Z.
 */
using UnityEngine;

public class RodarCubo : MonoBehaviour {

    void Update() {
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
    }
}
