/// <summary>
/// Saved per hero ("CHARACTER_STATE_"+key): 0 = NONE, not decided yet.
/// </summary>
public enum eCHARACTER_STATE
{
	NONE = 0,
	LOCK = 1,
	UNLOCK = 2,
}
