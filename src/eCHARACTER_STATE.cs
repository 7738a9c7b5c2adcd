/// <summary>
/// Saved per hero ("CHARACTER_STATE_"+key): 0 = NONE, not decided yet, which is also LOCK: a hero not
/// unlocked stays saved as 0.
/// </summary>
public enum eCHARACTER_STATE
{
	NONE = 0,
	LOCK = NONE,
	UNLOCK = 2,
}
