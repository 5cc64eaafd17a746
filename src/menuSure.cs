using System.Collections;
using UnityEngine;

/// <summary>
/// The "are you sure?" menu of a purchase with coins. A panel flags what it sells, sets the cost
/// and starts purchase, which waits for the player's Yes or No.
/// </summary>
[System.Serializable]
public class menuSure : MonoBehaviour {
	
	public bool agilityPU = false;
	public bool numBoost01PU = false;
	public bool numBoost02PU = false;
	public int cost = 0;
	
	public Window guiscroll;
	
	// 0 until the player answers, then 1 for Yes and 2 for No.
	private int answer = 0;
	
	public virtual IEnumerator purchase () {
		
		answer = 0;
		while (answer == 0) yield return null;
		
		if (answer == 1) {
			scoreGlobalUNL globalScoreUNL = (scoreGlobalUNL)GameObject.FindGameObjectWithTag("ScoreGlobalUNL").GetComponent(typeof(scoreGlobalUNL));
			globalScoreUNL.totalCoins = globalScoreUNL.totalCoins - cost;
			if (agilityPU) globalScoreUNL.numAgility = globalScoreUNL.numAgility + 1;
			if (numBoost01PU) globalScoreUNL.numBoost01PU = globalScoreUNL.numBoost01PU + 1;
			if (numBoost02PU) globalScoreUNL.numBoost02PU = globalScoreUNL.numBoost02PU + 1;
			globalScoreUNL.writeToDisk();
		}
		
		agilityPU = false;
		numBoost01PU = false;
		numBoost02PU = false;
		gameObject.SetActiveRecursively(false);
		// Frees the list, so the panel's updateState shows the purchase.
		guiscroll.shouldActive = 1;
	}
	
	public virtual void clickYes () {
		answer = 1;
	}
	
	public virtual void clickNo () {
		answer = 2;
	}
}
