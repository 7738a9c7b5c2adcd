/*
 * Writes screenshots into Texture/Shadow/<scene name> under the project's Assets folder. The
 * object stays active only in the Windows editor. On start it moves the object down to y = -100
 * and calls SetActive(false) on every VoxelShadow and IgnoreShadow found in the scene. F9 and F10
 * each set the plane to a different local depth and then save Screenshot1.png or Screenshot2.png.
 * The folder is created when it is missing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.IO;

public class CaptureCamera : MonoBehaviour 
{
    public GameObject plane;

    private void Awake()
    {
        // In any other player the object is deactivated here, so Start and Update never run there.
        gameObject.SetActive( Application.platform == RuntimePlatform.WindowsEditor );
    }

	private void Start () 
    {
        // + 그림자 Off.
        base.transform.position = new Vector3( base.transform.position.x, -100.0f, base.transform.position.z );

        VoxelShadow [] voxels = FindObjectsOfType< VoxelShadow >();
        foreach( VoxelShadow shadow in voxels )
            shadow.SetActive( false );

        IgnoreShadow[] flower = FindObjectsOfType< IgnoreShadow >();
        foreach( IgnoreShadow shadow in flower )
            shadow.SetActive( false );
    }   

	private void Update () 
    {
        if ( Input.GetKeyUp( KeyCode.F9 ) )
        {
            // The plane is moved before the capture in the same frame. The capture happens at the
            // end of the frame, so it includes the new plane position.
            plane.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f + 100.1f );

            string filePath = Path.Combine( Application.dataPath, "Texture/Shadow/" );
            filePath = Path.Combine( filePath, SceneManager.GetActiveScene().name );

            if ( !Directory.Exists( filePath ) )
                Directory.CreateDirectory( filePath );

            filePath = Path.Combine( filePath, "Screenshot1.png" );
            // The second argument is a supersize factor, so the image is 8 times the game view
            // resolution.
            Application.CaptureScreenshot( filePath, 8 );
            Debug.Log( filePath );
        }

        if ( Input.GetKeyUp( KeyCode.F10 ) )
        {
            plane.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f + 900.1f );

            string filePath = Path.Combine( Application.dataPath, "Texture/Shadow/" );
            filePath = Path.Combine( filePath, SceneManager.GetActiveScene().name );

            if ( !Directory.Exists( filePath ) )
                Directory.CreateDirectory( filePath );

            filePath = Path.Combine( filePath, "Screenshot2.png" );
            Application.CaptureScreenshot( filePath, 8 );
            Debug.Log( filePath );
        }
    }
}
