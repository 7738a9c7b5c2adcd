/// <summary>
/// Round states, valued 0 to 3 in the order listed.
/// </summary>
public enum eGAME_STATE
{
	PALYING,
	CLEAR,
	LEVEL_UP,
	OVER,
}
