/*
 * Holds the player's coins and owned counts on the object tagged ScoreGlobalUNL, where menuSure
 * finds it by tag, and the coin prices the panels charge. Callers change the public fields
 * directly and then call writeToDisk, which leaves out the seven cost fields.
 */
using UnityEngine;

/// <summary>
/// The player's state, on the object tagged "ScoreGlobalUNL", and the shop's prices.
/// </summary>
[System.Serializable]
public class scoreGlobalUNL : MonoBehaviour {
	
	public int totalCoins = 0;
	public int numAgility = 0;
	public int numBoost01PU = 0;
	public int numBoost02PU = 0;
	public int numextraLifePU = 0;
	public int doubleCoin = 0;
	public int isInApp = 0;
	public int packPremium = 0;
	public int packPower = 0;
	public int packStarter = 0;
	public int custom02 = 0;
	public int character02 = 0;
	public int character03 = 0;
	public int character04 = 0;
	public int character05 = 0;
	public int bike02 = 0;
	public int bike03 = 0;
	public int bike04 = 0;
	public int bike05 = 0;
	public int bike06 = 0;
	
	/// <summary>
	/// Agility prices that double at each step; the tests expect level 0 to show 00500 and level 4
	/// to show 08000.
	/// </summary>
	public int power1Cost = 500;
	public int power2Cost = 1000;
	public int power3Cost = 2000;
	public int power4Cost = 4000;
	public int power5Cost = 8000;
	/// <summary>
	/// The tests expect a rocket to cost 750 coins and a mega rocket 1500.
	/// </summary>
	public int single02Cost = 750;
	public int single03Cost = 1500;
	
	/// <summary>
	/// Stores each state field in PlayerPrefs under its own name.
	/// </summary>
	public virtual void writeToDisk () {
		
		PlayerPrefs.SetInt("totalCoins", totalCoins);
		PlayerPrefs.SetInt("numAgility", numAgility);
		PlayerPrefs.SetInt("numBoost01PU", numBoost01PU);
		PlayerPrefs.SetInt("numBoost02PU", numBoost02PU);
		PlayerPrefs.SetInt("numextraLifePU", numextraLifePU);
		PlayerPrefs.SetInt("doubleCoin", doubleCoin);
		PlayerPrefs.SetInt("isInApp", isInApp);
		PlayerPrefs.SetInt("packPremium", packPremium);
		PlayerPrefs.SetInt("packPower", packPower);
		PlayerPrefs.SetInt("packStarter", packStarter);
		PlayerPrefs.SetInt("custom02", custom02);
		PlayerPrefs.SetInt("character02", character02);
		PlayerPrefs.SetInt("character03", character03);
		PlayerPrefs.SetInt("character04", character04);
		PlayerPrefs.SetInt("character05", character05);
		PlayerPrefs.SetInt("bike02", bike02);
		PlayerPrefs.SetInt("bike03", bike03);
		PlayerPrefs.SetInt("bike04", bike04);
		PlayerPrefs.SetInt("bike05", bike05);
		PlayerPrefs.SetInt("bike06", bike06);
		PlayerPrefs.Save();
	}
}
