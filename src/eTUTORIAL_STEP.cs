/// <summary>
/// Tutorial steps; NONE is 0, the default of an unset value.
/// </summary>
public enum eTUTORIAL_STEP
{
	NONE = 0,
}
