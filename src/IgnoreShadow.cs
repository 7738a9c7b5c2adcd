/*
 * Empty marker component. CaptureCamera finds every instance and calls SetActive(false) on each.
 */
using UnityEngine;

public class IgnoreShadow : MonoBehaviour 
{
}
