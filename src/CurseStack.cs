/*
 * Shows the first stack objects of list and hides the rest.
 */
using UnityEngine;

public class CurseStack : MonoBehaviour {
    public GameObject[] list;
    public void SetStack(int stack)
    {
        for (int i = 0; i < list.Length; i++)
        {
            list[i].SetActive(i < stack);
        }
    }
}
