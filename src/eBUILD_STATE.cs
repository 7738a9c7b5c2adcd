/// <summary>
/// State of a building slot, saved as an int ("BUILD_STATE_"+slot): an unset slot reads 0 = NONE.
/// </summary>
public enum eBUILD_STATE
{
	NONE = 0,
	BLANK = 1,
	LOCK = 2,
	CONSTRUCT = 3,
	COMPLETE = 4,
}
