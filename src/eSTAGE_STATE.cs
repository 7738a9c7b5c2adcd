/// <summary>
/// Saved per stage ("STAGE_STATE_"+stage): a never played stage reads 0 = NEW.
/// </summary>
public enum eSTAGE_STATE
{
	NEW = 0,
	CLEAR = 1,
	DEFEAT = 2,
}
