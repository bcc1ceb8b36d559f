/*
 * Plays the attached AudioSource whenever any collider enters this trigger.
 */
using UnityEngine;

public class TocarSomAoColidir : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        GetComponent<AudioSource>().Play();
    }
}
