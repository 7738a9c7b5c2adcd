// The start: plays the Unity player's part (to be filled by the engine stand-in).
public static class Program
{
	public static int Main(string[] args)
	{
		return 0;
	}
}
