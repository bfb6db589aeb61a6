/*
 * Stores the sound and music flags, running cash and score totals, and the vehicle control mode in
 * PlayerPrefs, so scripts read and change these saved values through one place.
 */
using UnityEngine;

public static class Constants  {
		
	// sound On/Off
	public static bool isSoundOn()
	{
		// A stored 0, or no key at all, means sound is on; any other value means off. Music below
		// follows the same rule.
		if(PlayerPrefs.GetInt ("sound", 0) == 0)
		return true;
		else
		return false;
	}
	
	public static bool isMusicOn()
	{
		
		if(PlayerPrefs.GetInt ("music", 0) == 0)
			return true;
		else
			return false;
			
	}
	public static void setMusic(int val)
	
	{
		PlayerPrefs.SetInt("music", val);
	
	}

	public static void setSound(int val)
	{
		PlayerPrefs.SetInt("sound", val);
	}
	
	public static int GetTotalCash()
	{
		return PlayerPrefs.GetInt ("TotalCash", 0);
	}
	
	public static void SetTotalCash(int newVal)
	{
		
		// Adds newVal to the saved total rather than replacing it: 50 saved plus 100 saves 150.
		int totalCash=GetTotalCash();
		int finalCash=totalCash + newVal;
		PlayerPrefs.SetInt ("TotalCash", finalCash);
		
	}
	
	public static void ConsumeTotalCash(int consumeCash)
	{
		int totalCash=GetTotalCash();
		int finalCash=totalCash - consumeCash;
		// Clamps at zero: spending 80 from a total of 50 saves 0.
		finalCash = finalCash < 0?0:finalCash;
		PlayerPrefs.SetInt ("TotalCash", finalCash);
	}
	
	public static int GetTotalScore()
	{
		return PlayerPrefs.GetInt ("TotalScore", 0);
	}
	
	public static void SetTotalScore(int newVal)
	{
		int totalScore=GetTotalScore();
		int finalScore=totalScore + newVal;
		PlayerPrefs.SetInt ("TotalScore", finalScore);
	}
	
	public static string GetVehicleControl()
	{
		// Returns "tilt" when no control mode has been saved.
		return PlayerPrefs.GetString ("VehicleControl", "tilt");
	}
	
	public static void SetVehicleControl(string newVal)
	{
		PlayerPrefs.SetString ("VehicleControl", newVal);
	}
}
