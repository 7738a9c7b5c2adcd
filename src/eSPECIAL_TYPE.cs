/// <summary>
/// Special skill kinds; Data_Cha_SpLevel rows name them in m_Type.
/// </summary>
public enum eSPECIAL_TYPE
{
	N_SHOT_COUNT = 0,
	N_SHOT_UPGRADE = 1,
	SHIELD_ENEMY_KILL = 2,
	SHOT_ENEMY_CRI = 3,
	SHOT_MINE_CRI = 4,
	S_SHOT_UP_1 = 5,
	S_SHOT_UP_2 = 6,
	S_SHOT_UP_3 = 7,
}
