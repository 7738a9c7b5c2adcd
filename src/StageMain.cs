/*
 * Component whose Start method is empty, so it has no runtime behaviour.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class StageMain : MonoBehaviour 
{
    void Start()
    {
    }
}
