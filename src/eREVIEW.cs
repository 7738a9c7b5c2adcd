/// <summary>
/// Review prompt state, saved as "IS_REVIEW": a new player reads 0 = WAITING_CLEAR_STAGE_TEN.
/// </summary>
public enum eREVIEW
{
	WAITING_CLEAR_STAGE_TEN = 0,
	READY = 1,
	OK = 2,
	CANCEL = 3,
}
