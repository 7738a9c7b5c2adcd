/*
 * Builds a cross-promotion list and its images in the Initialize coroutine. It downloads a JSON
 * config, stops if this app is denied, and rolls against the configured rate. It then reads six UI
 * image URLs and the packages allowed for the user's country. Each image is read from a disk cache
 * named after its URL's last segment, or downloaded with ".png" appended and written to that
 * cache. Instance finds or creates one persistent manager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;
using Assets.Scripts.Util;



/// <summary>
/// One promoted app: its store identifiers and image URL from the config, plus the texture
/// Initialize loads for it.
/// </summary>
public class MoreGamePackage
{
	public string     aosPackage;
	public string     iosAppID;
	public string     imageURL;
	public Texture2D  itemBGTexture;
}

public class MoreGameManager : MonoBehaviour
{
	public List<MoreGamePackage> moreGamePackages = new List<MoreGamePackage>();
    public Texture2D             mainBGTexture;
    public Texture2D             closeBGTexture;
    public Texture2D             moreBGTexture;
    public Texture2D             startBGTexture;
    public Texture2D             itemBackBGTexture;
    public Texture2D             gotItTexture;

    public string                mainBG_URL;
    public string                gotIt_URL;            
    public string                itemBackBG_URL;            
    public string                moreBG_URL;           
    public string                startBG_URL;            
    public string                closeBG_URL;      
    
    /// <summary>
    /// Only the last step of Initialize sets this; the denied-app exit returns first, so it stays
    /// false on that path.
    /// </summary>
    public bool                  isDownloadComplete = false;
	
	private static MoreGameManager _instance = null;
    
    /// <summary>
    /// Uses the stored instance, then one found in the scene, then a new GameObject kept across
    /// scene loads; a found one is not marked DontDestroyOnLoad here. The == false test uses
    /// UnityEngine.Object's bool conversion, which is also false for a destroyed object.
    /// </summary>
    public static MoreGameManager Instance
    {
        get
        {
            if ( null == _instance)
            {
                _instance = FindObjectOfType<MoreGameManager>();
                
                if (_instance == false)
                {
                    GameObject go = new GameObject();
                    go.name       = "MoreGameManager";
                    _instance     = go.AddComponent(typeof(MoreGameManager)) as MoreGameManager;
                    DontDestroyOnLoad(go);                    
                }
            }

            return _instance;
        }
    }
	
	public IEnumerator Initialize()
	{
		moreGamePackages.Clear();
		moreGamePackages = new List<MoreGamePackage>();
		
		WWW  downloadWWW = new WWW("https://cdn.example/new_morelist/hard/morelist.json");
		
		yield return downloadWWW;
		// On a network error or missing text the whole config is skipped. No URL field changes in
		// this call, and the image steps below run on whatever values the fields already hold.
		if(string.IsNullOrEmpty(downloadWWW.error) && downloadWWW.text != null)
		{
			JsonData  jsonData = JsonMapper.ToObject(downloadWWW.text);
			
			string[]  denyAppID     = ((string)jsonData["DENY_APPID"]).Split('|');
			
			//거부 앱 구분
			for(int i = 0; i < denyAppID.Length; ++i)
			{
				// An exact match with the running app's identifier ends the coroutine with the
				// list empty and isDownloadComplete still false.
				if(denyAppID[i] == Application.identifier)
				{
					downloadWWW.Dispose();
					downloadWWW = null; 
					yield break;
				}
			}
			
			int rate = (int)jsonData["RATE"];
			// The integer overload excludes the upper bound, so rand is 1 to 99, and with RATE 30
			// the list is built for 30 of those 99 values. Forcing rand to 0 on the first show
			// passes whenever RATE is 0 or more.
			int rand = UnityEngine.Random.Range(1, 100);

			if(Common.isFirstShowMoreGame)
			{
				rand = 0;
			}

			if(rand <= rate)
			{
				// When the roll fails, these fields keep their earlier values and the package list
				// stays empty.
				mainBG_URL   = (string)jsonData["BG_IMG_URL_ROW"];
				gotIt_URL    = (string)jsonData["GOTIT_IMG_URL"];   
				itemBackBG_URL = (string)jsonData["ICONBACK_IMG_URL"];   
				moreBG_URL   = (string)jsonData["MORE_IMG_URL"];   
				startBG_URL  = (string)jsonData["START_IMG_URL"];   
				closeBG_URL  = (string)jsonData["X_IMG_URL"];   
				
				

				//주요 기능
				for(int i = 0; i < jsonData["PACKAGE"].Count; ++i)
				{
					//포켓 나이트 제외
					if((string)jsonData["PACKAGE"][i]["AOS_PACKAGE"] == "com.velrovo.pixelknight" ||
					   (string)jsonData["PACKAGE"][i]["iOS_APPID"]   == "YOUR_IOS_APP_ID")
					{
						// Entries matching either hard-coded identifier are never offered.
						continue;
					}

					//국가

					bool isAvailable   = false;
					// A package is dropped only if the user's country is in its deny list and not
					// in its allow list, so a country in neither list is kept. With allow "KR|JP"
					// and deny "US", a US user is dropped and an FR user kept. Empty segments, as
					// from "" or "||", are skipped.
					bool isNotavailable = false;

					string[]  allowCode = ((string)jsonData["PACKAGE"][i]["AOS_ALLOW_CONTRY_CODE"]).Split('|');
					string[]  denyCode = ((string)jsonData["PACKAGE"][i]["AOS_DENY_CONTRY_CODE"]).Split('|');
					
					for(int j = 0; j < allowCode.Length; ++j)
					{
						if(allowCode[j] == string.Empty)
						{
							continue;
						}
						if(allowCode[j] == Common.userCountryCode)
						{
							isAvailable = true;
						}
					}

					if(!isAvailable)
					{
						for(int j = 0; j < denyCode.Length; ++j)
						{
							if(denyCode[j] == string.Empty)
							{
								continue;
							}
							if(denyCode[j] == Common.userCountryCode)
							{
								isNotavailable = true;
							}
						}	
					}

					if(isNotavailable)
					{
						continue;
					}


					MoreGamePackage package = new MoreGamePackage();
					package.aosPackage  = (string)jsonData["PACKAGE"][i]["AOS_PACKAGE"];
					package.iosAppID    = (string)jsonData["PACKAGE"][i]["iOS_APPID"];
					package.imageURL    = (string)jsonData["PACKAGE"][i]["IMG_URL"];
					
					moreGamePackages.Add(package);

				}
			}
			
		}
		// Also reached after a failed download; the denied-app path disposed the request itself
		// before leaving.
		downloadWWW.Dispose();
		downloadWWW = null;	


		// 메인 배경
		if(mainBG_URL != null && mainBG_URL != "")
		{	
			// The cache name is the text after the last '/', so a URL ending /img/bg_main gives
			// bg_main. With no '/', LastIndexOf returns -1 and the whole string is used. The
			// cached file keeps the name without the ".png" added for the download.
			string fileName      = mainBG_URL.Substring(mainBG_URL.LastIndexOf('/') + 1, mainBG_URL.Length - mainBG_URL.LastIndexOf('/') - 1);
			string diskFullPath  = Common.PatchFileFullPathFromDisk + "/" + fileName;
			byte[] textureBuffer = null;
			
			FMUtil.ReadFile(diskFullPath, out textureBuffer);

			// A cache hit needs no request, and LoadImage replaces the size given to the
			// constructor with the decoded image's size.
			if(textureBuffer != null)
			{

				Debug.Log("Load to" + diskFullPath);
				mainBGTexture = new Texture2D(720,1280);
				mainBGTexture.LoadImage(textureBuffer);
			}
			else
			{
				string url = mainBG_URL + ".png";

				WWW    imageDownloadWWW = new WWW(url);
				
				yield return imageDownloadWWW;
				if(string.IsNullOrEmpty(imageDownloadWWW.error) && imageDownloadWWW.texture != null)
				{
					mainBGTexture = imageDownloadWWW.texture;
					// Only a download that succeeds with a texture is cached. On failure the field
					// keeps its earlier texture, and the next run tries the network again.
					FMUtil.WriteFile(imageDownloadWWW.bytes, diskFullPath);
				}
				
				imageDownloadWWW.Dispose();
				imageDownloadWWW = null;
			}	
		}


		// The next five UI images repeat these cache-or-download steps, each into its own field.
		// They run in sequence, so each download waits for the one before it.
		if(gotIt_URL != null && gotIt_URL != "")
		{	
			string fileName      = gotIt_URL.Substring(gotIt_URL.LastIndexOf('/') + 1,    gotIt_URL.Length - gotIt_URL.LastIndexOf('/') - 1);
			string diskFullPath  = Common.PatchFileFullPathFromDisk + "/" + fileName;
			byte[] textureBuffer = null;
			
			FMUtil.ReadFile(diskFullPath, out textureBuffer);
			
			if(textureBuffer != null)
			{
				
				Debug.Log("Load to" + diskFullPath);
				gotItTexture = new Texture2D(168,44);
				gotItTexture.LoadImage(textureBuffer);
			}
			else
			{
				string url = gotIt_URL + ".png";
				
				WWW    imageDownloadWWW = new WWW(url);
				
				yield return imageDownloadWWW;
				if(string.IsNullOrEmpty(imageDownloadWWW.error) && imageDownloadWWW.texture != null)
				{
					gotItTexture = imageDownloadWWW.texture;
					FMUtil.WriteFile(imageDownloadWWW.bytes, diskFullPath);
				}
				
				imageDownloadWWW.Dispose();
				imageDownloadWWW = null;
			}	
		}

		if(itemBackBG_URL != null && itemBackBG_URL != "")
		{	
			string fileName      = itemBackBG_URL.Substring(itemBackBG_URL.LastIndexOf('/') + 1, itemBackBG_URL.Length - itemBackBG_URL.LastIndexOf('/') - 1);
			string diskFullPath  = Common.PatchFileFullPathFromDisk + "/" + fileName;
			byte[] textureBuffer = null;
			
			FMUtil.ReadFile(diskFullPath, out textureBuffer);
			
			if(textureBuffer != null)
			{
				
				Debug.Log("Load to" + diskFullPath);
				itemBackBGTexture = new Texture2D(180,180);
				itemBackBGTexture.LoadImage(textureBuffer);
			}
			else
			{
				string url = itemBackBG_URL + ".png";
				
				WWW    imageDownloadWWW = new WWW(url);
				
				yield return imageDownloadWWW;
				if(string.IsNullOrEmpty(imageDownloadWWW.error) && imageDownloadWWW.texture != null)
				{
					itemBackBGTexture = imageDownloadWWW.texture;
					FMUtil.WriteFile(imageDownloadWWW.bytes, diskFullPath);
				}
				
				imageDownloadWWW.Dispose();
				imageDownloadWWW = null;
			}	
		}

		if(moreBG_URL != null && moreBG_URL != "")
		{	
			string fileName      = moreBG_URL.Substring(moreBG_URL.LastIndexOf('/') + 1, moreBG_URL.Length - moreBG_URL.LastIndexOf('/') - 1);
			string diskFullPath  = Common.PatchFileFullPathFromDisk + "/" + fileName;
			byte[] textureBuffer = null;
			
			FMUtil.ReadFile(diskFullPath, out textureBuffer);
			
			if(textureBuffer != null)
			{
				
				Debug.Log("Load to" + diskFullPath);
				moreBGTexture = new Texture2D(172,133);
				moreBGTexture.LoadImage(textureBuffer);
			}
			else
			{
				string url = moreBG_URL + ".png";
				
				WWW    imageDownloadWWW = new WWW(url);
				
				yield return imageDownloadWWW;
				if(string.IsNullOrEmpty(imageDownloadWWW.error) && imageDownloadWWW.texture != null)
				{
					moreBGTexture = imageDownloadWWW.texture;
					FMUtil.WriteFile(imageDownloadWWW.bytes, diskFullPath);
				}
				
				imageDownloadWWW.Dispose();
				imageDownloadWWW = null;
			}	
		}

		if(startBG_URL != null && startBG_URL != "")
		{	
			string fileName      = startBG_URL.Substring(startBG_URL.LastIndexOf('/') + 1, startBG_URL.Length - startBG_URL.LastIndexOf('/') - 1);
			string diskFullPath  = Common.PatchFileFullPathFromDisk + "/" + fileName;
			byte[] textureBuffer = null;
			
			FMUtil.ReadFile(diskFullPath, out textureBuffer);
			
			if(textureBuffer != null)
			{
				
				Debug.Log("Load to" + diskFullPath);
				startBGTexture = new Texture2D(412,133);
				startBGTexture.LoadImage(textureBuffer);
			}
			else
			{
				string url = startBG_URL + ".png";
				
				WWW    imageDownloadWWW = new WWW(url);
				
				yield return imageDownloadWWW;
				if(string.IsNullOrEmpty(imageDownloadWWW.error) && imageDownloadWWW.texture != null)
				{
					startBGTexture = imageDownloadWWW.texture;
					FMUtil.WriteFile(imageDownloadWWW.bytes, diskFullPath);
				}
				
				imageDownloadWWW.Dispose();
				imageDownloadWWW = null;
			}	
		}

		if(closeBG_URL != null && closeBG_URL != "")
		{	
			string fileName      = closeBG_URL.Substring(closeBG_URL.LastIndexOf('/') + 1, closeBG_URL.Length - closeBG_URL.LastIndexOf('/') - 1);
			string diskFullPath  = Common.PatchFileFullPathFromDisk + "/" + fileName;
			byte[] textureBuffer = null;
			
			FMUtil.ReadFile(diskFullPath, out textureBuffer);
			
			if(textureBuffer != null)
			{
				
				Debug.Log("Load to" + diskFullPath);
				closeBGTexture = new Texture2D(75,75);
				closeBGTexture.LoadImage(textureBuffer);
			}
			else
			{
				string url = closeBG_URL + ".png";
				
				WWW    imageDownloadWWW = new WWW(url);
				
				yield return imageDownloadWWW;
				if(string.IsNullOrEmpty(imageDownloadWWW.error) && imageDownloadWWW.texture != null)
				{
					closeBGTexture = imageDownloadWWW.texture;
					FMUtil.WriteFile(imageDownloadWWW.bytes, diskFullPath);
				}
				
				imageDownloadWWW.Dispose();
				imageDownloadWWW = null;
			}	
		}



		// Package images load in list order under the same cache rules; a package whose image
		// fails keeps a null itemBGTexture.
		for(int i = 0; i < moreGamePackages.Count; ++i)
		{
			string  fileName      = moreGamePackages[i].imageURL.Substring(moreGamePackages[i].imageURL.LastIndexOf('/') + 1, moreGamePackages[i].imageURL.Length - moreGamePackages[i].imageURL.LastIndexOf('/') - 1);
			string  diskFullPath  = Common.PatchFileFullPathFromDisk + "/" + fileName;
			byte[]  textureBuffer = null;
			
			FMUtil.ReadFile(diskFullPath, out textureBuffer);
			
			if(textureBuffer != null)
			{
				
				Debug.Log("Load to" + diskFullPath);
				moreGamePackages[i].itemBGTexture = new Texture2D(128,128);
				moreGamePackages[i].itemBGTexture.LoadImage(textureBuffer);
			}
			else
			{
				string url = moreGamePackages[i].imageURL + ".png";

				WWW    imageDownloadWWW = new WWW(url);
				
				yield return imageDownloadWWW;
				if(string.IsNullOrEmpty(imageDownloadWWW.error) && imageDownloadWWW.texture != null)
				{
                    moreGamePackages[i].itemBGTexture = imageDownloadWWW.texture;
					FMUtil.WriteFile(imageDownloadWWW.bytes, diskFullPath);

					Debug.Log("Load to" + url);
                }
				
				imageDownloadWWW.Dispose();
				imageDownloadWWW = null;
			}
		}
		

		// Set once every step has run, whether or not each image loaded, so true does not mean
		// every texture is present.
		isDownloadComplete = true;
		
		yield return null;
	}
}
