/*
 * Exposes fixed locations: the persistent data folder, an Attachments/android folder one level
 * above the data path, and a UI prefab path constant.
 */
using UnityEngine;

public class ResourcePath {
    public static string PatchFileFullPathFromDisk
    {
        get
        {
            return Application.persistentDataPath;
        }
    }

    public static string PatchAttachmentsFullPath
    {
        get
        {
            return Application.dataPath + "/../Attachments/android/";
        }
    }

	#region Resource Path
	public const string UIPrefabsPath = "Prefabs/UI";
    #endregion


}
