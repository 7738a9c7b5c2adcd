/// <summary>
/// File kinds; prefab is the only member, with value 0.
/// </summary>
public enum FileType
{
	prefab,
}
