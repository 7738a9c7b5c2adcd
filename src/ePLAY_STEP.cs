/// <summary>
/// First-play progress for analytics, in game order; saved as "PLAY_STEP".
/// </summary>
public enum ePLAY_STEP
{
	title = 0,
	openning = 1,
	battle_start = 2,
	battle_finish = 3,
	garrison = 4,
	build = 5,
}
