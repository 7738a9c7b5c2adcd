/// <summary>
/// Equipment parts, as Data_Cha_Item m_Part carries them.
/// </summary>
public enum ePART_TYPE
{
	HEAD = 0,
	BODY = 1,
	WEAPON = 2,
	LEG = 3,
}
