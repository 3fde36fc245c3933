// Plays the engine's part: creates the MasterLoader and calls its Start, as Unity does for a
// script on a scene object.
public static class Program
{
	public static void Main()
	{
		new MasterLoader().Start();
	}
}
