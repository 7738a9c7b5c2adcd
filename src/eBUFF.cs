/// <summary>
/// Buff durations in seconds; each marker stack uses the next Weakness buff (Weakness_3 + stack).
/// </summary>
public static class eBUFF
{
	public const int Weakness_3 = 3;
}
