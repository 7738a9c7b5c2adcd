/// <summary>
/// How a rewarded ad ended.
/// </summary>
public enum ShowResult
{
	Failed,
	Skipped,
	Finished,
}
