/*
 * Holds empty Start and Update callbacks and does nothing more.
 */
using UnityEngine;

public class UICharacterSelector : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
