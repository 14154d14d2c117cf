/*
 * Empty MonoBehaviour whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
