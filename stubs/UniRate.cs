// Stand-in for the UniRate rating prompt: the stand-in player answers the prompt by rating, so this
// version becomes rated.
using System;

public class UniRate
{
	public static readonly UniRate Instance = new UniRate();

	public bool ratedThisVersion;

	public void RateIfNetworkAvailable()
	{
		Console.WriteLine("[UniRate] rating prompt shown; the player rates");
		ratedThisVersion = true;
	}
}
