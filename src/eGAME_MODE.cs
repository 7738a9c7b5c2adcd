/// <summary>
/// Stage modes, as Data_Stage_Info m_GameMode carries them.
/// </summary>
public enum eGAME_MODE
{
	NORMAL = 0,
	NORMAL_NEW = 1,
	BOSS_NEW = 2,
	EXPERIENCE = 3,
	HOLYWAR = 4,
	INFINITE = 5,
}
