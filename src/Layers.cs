/// <summary>
/// The project's Unity layers (user layers start at 8).
/// </summary>
public enum Layers
{
	VOXEL_NAV = 8,
	VOXEL_OBJECT = 9,
	VOXEL_OBJECT_MOBILE = 10,
}
