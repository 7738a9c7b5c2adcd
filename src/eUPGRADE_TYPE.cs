/// <summary>
/// Holy-grail point upgrades; Data_Cha_PointUpgrade rows name them in m_Type.
/// </summary>
public enum eUPGRADE_TYPE
{
	P_ATK_UP = 0,
	P_BARRIER_UP = 1,
	P_HP_UP = 2,
	P_CRI_UP = 3,
	P_REGEN_UP = 4,
	P_CRIDAM_UP = 5,
	P_SP_UP_01 = 6,
}
