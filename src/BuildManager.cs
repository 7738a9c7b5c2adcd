using UnityEngine;

/// <summary>
/// Build settings: the version shown to the player and the store the build is made for.
/// </summary>
public class BuildManager
{
	public enum eTARGET_MARKET
	{
		GOOGLE,
		IOS,
	}

	private static BuildManager m_Instance;
	public static BuildManager instance
	{
		get
		{
			if (m_Instance == null)
			{
				m_Instance = new BuildManager();
			}
			return m_Instance;
		}
	}

#if UNITY_IOS
	public eTARGET_MARKET MARKET_TYPE = eTARGET_MARKET.IOS;
#else
	public eTARGET_MARKET MARKET_TYPE = eTARGET_MARKET.GOOGLE;
#endif

	public string GAME_VERSION
	{
		get { return Application.version; }
	}
}
