/*
 * Sells a single mega rocket boost, counted in numBoost02PU on the shared scoreGlobalUNL component
 * and priced by single03Cost. Start fills in the translated title and text. Only when the tagged
 * global object exists does it also write the five-digit price and the owned count and launch
 * updateState. doClick sets the scroll's shouldActive to 0 and hands the cost to the confirm menu,
 * or opens the coins menu when totalCoins falls short. updateState holds until shouldActive turns
 * non-zero, then rewrites only the owned count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Boost02SingleStore : GenericTier {
	
	public TextMesh mText;
	public TextMesh mTitle;
	public TextMesh mTextMoney;
	public TextMesh haveText;
			
	private scoreGlobalUNL globalScoreUNL;
	private bool isGlobalMode = false;
	
	public GameObject sureMenu;
	public GameObject coinsMenu;
	
	public Window guiscroll;
	    
    /// <summary>
    /// Without an object tagged "ScoreGlobalUNL" only the title and text are set.
    /// </summary>
    public override void Start () {
		
		isGlobalMode = false;
		GameObject globalObjectUNL = GameObject.FindGameObjectWithTag("ScoreGlobalUNL");
		if (globalObjectUNL){
			isGlobalMode = true;
			globalScoreUNL = (scoreGlobalUNL)globalObjectUNL.GetComponent(typeof(scoreGlobalUNL));
			StartCoroutine(updateState());
		}
		
		mTitle.text = GameGlobal.GetInstance().translate.traducir("MEGA ROCKET");
		mText.text = GameGlobal.GetInstance().translate.traducir("Leap ahead by 1,500 meters");
		if (!isGlobalMode) return;
		string priceText = globalScoreUNL.single03Cost.ToString();
		// Zero-padding to five digits: a single03Cost of 1200 shows as "01200".
		if (priceText.Length == 1) priceText = "0000" + priceText;
		if (priceText.Length == 2) priceText = "000" + priceText;
		if (priceText.Length == 3) priceText = "00" + priceText;
		if (priceText.Length == 4) priceText = "0" + priceText;
		mTextMoney.text = priceText;
		
		// Update have amount
		int count = globalScoreUNL.numBoost02PU;
		string countText = count.ToString();
		if (countText.Length == 1) countText = "0" + countText;
		haveText.text = countText;
		
	}
	
	public override void customInit(){
		Start();
	}
	
    public override IEnumerator doClick () {
		
		((AudioSource)GameObject.FindGameObjectWithTag("clickSound").GetComponent(typeof(AudioSource))).Play();
		
		// Without the global component the click only plays the sound, and the scroll and menus
		// are left untouched.
		if (!isGlobalMode) return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
		
		guiscroll.shouldActive=0;
		
		int cost = globalScoreUNL.single03Cost;
		
		if (globalScoreUNL.totalCoins >= cost) {
			sureMenu.SetActiveRecursively(true);
			menuSure _menuSure = (menuSure)sureMenu.GetComponent(typeof(menuSure));
			if (_menuSure){
				// Marks the purchase as a mega rocket before the confirm menu's purchase coroutine
				// starts, with the cost passed alongside.
				_menuSure.numBoost02PU = true;
				_menuSure.cost = cost;
				_menuSure.StartCoroutine(_menuSure.purchase());
				StartCoroutine(updateState());
			}
		} else {
			coinsMenu.SetActiveRecursively(true);
			menuCoins _menuCoins = (menuCoins)coinsMenu.GetComponent(typeof(menuCoins));
			if (_menuCoins) _menuCoins.moreCoins();
		}
		
		return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
    }
	
	public override IEnumerator updateState () {
		
		yield return null;
		yield return null;
		
		while (guiscroll.shouldActive==0) yield return null;
		
		// Update have amount
		int count = globalScoreUNL.numBoost02PU;
		string countText = count.ToString();
		if (countText.Length == 1) countText = "0" + countText;
		haveText.text = countText;
		
	}
}
