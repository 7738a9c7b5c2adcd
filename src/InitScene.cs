/*
 * Immediately loads the title scene as soon as this scene starts.
 */
using UnityEngine;

public class InitScene : MonoBehaviour
{
    void Start()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(GameManager.SCENE_TITLE);
    }
}
