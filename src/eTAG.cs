/// <summary>
/// Unity tags; the member names are the tag strings.
/// </summary>
public enum eTAG
{
	Player,
	VoxelObject,
}
