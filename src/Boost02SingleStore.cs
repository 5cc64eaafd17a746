using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shop panel for the single-use mega rocket; it shows the price and how many the player owns.
/// </summary>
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
		string mText2 = globalScoreUNL.single03Cost.ToString();
		if (mText2.Length == 1) mText2 = "0000" + mText2;
		if (mText2.Length == 2) mText2 = "000" + mText2;
		if (mText2.Length == 3) mText2 = "00" + mText2;
		if (mText2.Length == 4) mText2 = "0" + mText2;
		mTextMoney.text = mText2;
		
		// Update have amount
		int count = globalScoreUNL.numBoost02PU;
		// The owned count is padded to two digits: 7 shows as "07", and 100 or more is shown
		// unpadded.
		string mText3 = count.ToString();
		if (mText3.Length == 1) mText3 = "0" + mText3;
		haveText.text = mText3;
		
	}
	
	public override void customInit(){
		Start();
	}
	
    /// <summary>
    /// Each click offers one more mega rocket, always at the same price of single03Cost.
    /// </summary>
    public override IEnumerator doClick () {
		
		((AudioSource)GameObject.FindGameObjectWithTag("clickSound").GetComponent(typeof(AudioSource))).Play();
		
		if (!isGlobalMode) return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
		
		// Zero holds updateState's loop until the opened menu puts guiscroll back.
		guiscroll.shouldActive=0;
		
		int cost = globalScoreUNL.single03Cost;
		
		if (globalScoreUNL.totalCoins >= cost) {
			sureMenu.SetActiveRecursively(true);
			menuSure _menuSure = (menuSure)sureMenu.GetComponent(typeof(menuSure));
			if (_menuSure){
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
	
	/// <summary>
	/// Waits two frames, then waits for the menu to close, so the count shown includes the
	/// purchase.
	/// </summary>
	public override IEnumerator updateState () {
		
		yield return null;
		yield return null;
		
		while (guiscroll.shouldActive==0) yield return null;
		
		// Update have amount
		int count = globalScoreUNL.numBoost02PU;
		string mText3 = count.ToString();
		if (mText3.Length == 1) mText3 = "0" + mText3;
		haveText.text = mText3;
		
	}
}
