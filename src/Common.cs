using System.Collections.Generic;
using UnityEngine;		

public class Common : MonoBehaviour
{		
	private static Dictionary<string, Object> _objectPool = new Dictionary<string, Object>();	

	public static string PatchFileFullPathFromDisk { 
		get { 			
			#if UNITY_EDITOR			
			string path = Application.persistentDataPath + "/attachments";
			return path;
#else
			string path = Application.persistentDataPath + "/attachments";
			return path;			
#endif
		}
	}
	
	public static string PrePatchFileFullPathFromDisk { 
		get { 			
			#if UNITY_EDITOR			
			string path = "preattachments";
			return path;
#else
			string path = "preattachments";
			return path;			
#endif
		}
	}
	
	public static Object ResourceLoad(string filePath, FileType fileTypeforLoadEditor = FileType.prefab, bool isPool = true)
	{		
		Object obj = null;
		if(_objectPool.ContainsKey(filePath))
		{
			obj = _objectPool[filePath];
		}
		
		if(null == obj)
		{
			obj = Resources.Load(filePath);
		}
		
		if(null != obj)
		{			
			return obj;
		}
		
		return obj;	
	}	

	public static string userCountryCode = "none";
	public static string gdprCountryCode = "none";
	public static bool isGDPRCountry = false;

	public static void GetCountryCode()
	{
		userCountryCode = "kr";
	}

	public static void GetGDPRCountryCode() //UMP에서 받는 국가코드 체크 : GDPR 국가 머니 지급용
	{
		gdprCountryCode = PlatformToolsManager.Instance.GetGDPRCountryCode();

		if (gdprCountryCode == "none" || 
		    gdprCountryCode == string.Empty ||
		    gdprCountryCode == string.Empty)
		{
			userCountryCode = "none";
		}
		else
		{
			userCountryCode = gdprCountryCode;
		}
	}

	public static bool isFirstShowMoreGame = false;

	public static string velrovoDoor_URL = "http://support.example:33364/VelrovoGameData/GameReward.aspx";
	public static string velrovoGameID = "YOUR_GAME_ID";
}
