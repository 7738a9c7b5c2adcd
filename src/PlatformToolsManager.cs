using UnityEngine;
using System;
using System.Runtime.InteropServices;
public class PlatformToolsManager : MonoBehaviour {
    private static PlatformToolsManager _instance;

    public static PlatformToolsManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("PlatformToolsManager");
                _instance = go.AddComponent<PlatformToolsManager>();
                DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }

    //외부 연동
    public string clientVersion = string.Empty;
    public void Initialize()
    {
        clientVersion = GetAppBundleVersion();
    }
    public string GetAppBundleVersion()
    {
        return Application.version;
    }
    //번들 ID로 설치 여부 확인
    public bool IsAppInstalled(string bundleID)
    {
#if UNITY_ANDROID
        AndroidJavaObject launch = null;
        using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                using (AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext"))
                {
                    using (AndroidJavaObject packageManager = context.Call<AndroidJavaObject>("getPackageManager"))
                    {
                        try
                        {
                            launch = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
                        }
                        catch (Exception e)
                        {
                            Debug.Log("exception" + e.Message);
                        }
                        if (launch == null)
                            return false;
                        else
                            return true;
                    }
                }
            }
        }
#else
		return false;
#endif
    }
    //앱 설치 마켓 이동
    public void OpenMoregame()
    {
        string installerName = string.Empty;
#if UNITY_ANDROID
        using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                using (AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext"))
                {
                    using (AndroidJavaObject packageManager = context.Call<AndroidJavaObject>("getPackageManager"))
                    {
                        installerName = packageManager.Call<string>("getInstallerPackageName", "com.android.vending");
                        if (string.IsNullOrEmpty(installerName))
                        {
                            //문제가 발생한경우 웹사이트 오픈
                            Application.OpenURL("http://play.google.com/store/apps/dev?id=1000000000000000000");
                        }
                        else
                        {
                            using (AndroidJavaClass uri = new AndroidJavaClass("android.net.Uri"))
                            {
                                using (AndroidJavaObject uriData = uri.CallStatic<AndroidJavaObject>("parse", "http://play.google.com/store/apps/dev?id=1000000000000000000"))
                                {
                                    using (AndroidJavaObject intent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", "com.android.vending"))
                                    {
                                        intent.Call<AndroidJavaObject>("setAction", "android.intent.action.VIEW");
                                        intent.Call<AndroidJavaObject>("addCategory", "android.intent.category.BROWSABLE");
                                        intent.Call<AndroidJavaObject>("setData", uriData);
                                        currentActivity.Call("startActivity", intent);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endif
    }
    public string GetDeviceUUID()
    {
        string deviceUUID = string.Empty;
        #if UNITY_EDITOR
        deviceUUID = Guid.NewGuid().ToString().ToUpper();
		#elif UNITY_ANDROID
		deviceUUID = Guid.NewGuid().ToString().ToUpper();
#endif
        return deviceUUID;
    }
    //GDPR 국가코드
    public string GetGDPRCountryCode()
    {
        string code = "none";

#if UNITY_ANDROID
    AndroidJavaObject telephonyManager = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getSystemService", "phone");
    code = telephonyManager.Call<string>("getNetworkCountryIso");
#endif

        return code;

    }
}
