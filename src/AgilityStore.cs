/*
 * Shows and sells the agility upgrade, a five-tier power counted in numAgility on the shared
 * scoreGlobalUNL component. Start finds that component by tag and, when found, runs updateState,
 * which shows one level marker per owned tier and fills in the title, description and price of the
 * next tier. A click hides the scroll by setting shouldActive to 0, then opens either the confirm
 * menu with the next tier's cost or the coins menu when coins are short. updateState waits for
 * shouldActive to become non-zero before it redraws.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AgilityStore : GenericTier {
	
	public TextMesh mText;
	public TextMesh mTitle;
	public TextMesh mTextMoney;
	
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	
	private scoreGlobalUNL globalScoreUNL;
	/// <summary>
	/// Stays false when no object has the ScoreGlobalUNL tag, and doClick then does nothing beyond
	/// the click sound.
	/// </summary>
	private bool isGlobalMode = false;
	
	public GameObject sureMenu;
	public GameObject coinsMenu;
	
	public Window guiscroll;
	    
    public override void Start () {
		
		isGlobalMode = false;
		GameObject globalObjectUNL = GameObject.FindGameObjectWithTag("ScoreGlobalUNL");
		if (globalObjectUNL){
			isGlobalMode = true;
			globalScoreUNL = (scoreGlobalUNL)globalObjectUNL.GetComponent(typeof(scoreGlobalUNL));
			StartCoroutine(updateState());
		}
	}
	
	/// <summary>
	/// Reruns the tag lookup and, if it succeeds, starts a fresh updateState.
	/// </summary>
	public override void customInit(){
		Start();
	}
	
    public override IEnumerator doClick () {
		
		((AudioSource)GameObject.FindGameObjectWithTag("clickSound").GetComponent(typeof(AudioSource))).Play();
		
		Debug.Log("Click on magnet");
		
		if (!isGlobalMode) return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
		
		guiscroll.shouldActive=0;
		
		// numAgility picks the next tier's price: 0 owned gives power1Cost and 3 owned gives
		// power4Cost. At 5 or more no branch matches and cost stays 0.
		int cost = 0;
		if (globalScoreUNL.numAgility == 0) cost = globalScoreUNL.power1Cost;
		if (globalScoreUNL.numAgility == 1) cost = globalScoreUNL.power2Cost;
		if (globalScoreUNL.numAgility == 2) cost = globalScoreUNL.power3Cost;
		if (globalScoreUNL.numAgility == 3) cost = globalScoreUNL.power4Cost;
		if (globalScoreUNL.numAgility == 4) cost = globalScoreUNL.power5Cost;
	
		// With every tier owned nothing is bought, and the scroll is turned back on at once after
		// being set to 0 above.
		if (globalScoreUNL.numAgility >= 5) {
			guiscroll.shouldActive=1;
		} else {
		
			if (globalScoreUNL.totalCoins >= cost) {
				sureMenu.SetActiveRecursively(true);
				menuSure _menuSure = (menuSure)sureMenu.GetComponent(typeof(menuSure));
				if (_menuSure){
					_menuSure.agilityPU = true;
					_menuSure.cost = cost;
					_menuSure.StartCoroutine(_menuSure.purchase());
					// The redraw starts now but waits inside updateState, so the level is read
					// only once something sets shouldActive back to non-zero.
					StartCoroutine(updateState());
				}
			} else {
				coinsMenu.SetActiveRecursively(true);
				menuCoins _menuCoins = (menuCoins)coinsMenu.GetComponent(typeof(menuCoins));
				if (_menuCoins) _menuCoins.moreCoins();
			}
		}
		
		return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
    }
	
	public override IEnumerator updateState () {
		
		// Skips two frames, then holds while shouldActive is 0, the value doClick sets while a
		// menu is open.
		yield return null;
		yield return null;
		
		while (guiscroll.shouldActive==0) yield return null;
		
		// All five markers are cleared first, then re-enabled below, one per owned tier.
		level1.SetActiveRecursively(false);
		level2.SetActiveRecursively(false);
		level3.SetActiveRecursively(false);
		level4.SetActiveRecursively(false);
		level5.SetActiveRecursively(false);
		
		mText.text = "Te rend plus agile";
		mTitle.text = GameGlobal.GetInstance().translate.traducir("BUY AGILITY");
		mText.text = GameGlobal.GetInstance().translate.traducir("Moves faster from side to side");
		// Pads the price to five digits: 250 becomes "00250", and a value of five or more digits
		// is left as is.
		string priceText = globalScoreUNL.power1Cost.ToString();
		if (priceText.Length == 1) priceText = "0000" + priceText;
		if (priceText.Length == 2) priceText = "000" + priceText;
		if (priceText.Length == 3) priceText = "00" + priceText;
		if (priceText.Length == 4) priceText = "0" + priceText;
		mTextMoney.text = priceText;
		
		// These blocks are not exclusive: each one that holds overwrites the title, text and
		// price, so the last matching tier wins. With numAgility 2, level1 and level2 show and the
		// price is power3Cost.
		if (globalScoreUNL.numAgility > 0){
			
			level1.SetActiveRecursively(true);
			mTitle.text = GameGlobal.GetInstance().translate.traducir("UPGRADE AGILITY");
			mText.text = GameGlobal.GetInstance().translate.traducir("Moves faster for 10 seconds");
			priceText = globalScoreUNL.power2Cost.ToString();
			if (priceText.Length == 1) priceText = "0000" + priceText;
			if (priceText.Length == 2) priceText = "000" + priceText;
			if (priceText.Length == 3) priceText = "00" + priceText;
			if (priceText.Length == 4) priceText = "0" + priceText;
			mTextMoney.text = priceText;
			
		}
		
		if (globalScoreUNL.numAgility > 1){
			
			level2.SetActiveRecursively(true);
			mTitle.text = GameGlobal.GetInstance().translate.traducir("UPGRADE AGILITY");
			mText.text = GameGlobal.GetInstance().translate.traducir("Moves faster for 15 seconds");
			priceText = globalScoreUNL.power3Cost.ToString();
			if (priceText.Length == 1) priceText = "0000" + priceText;
			if (priceText.Length == 2) priceText = "000" + priceText;
			if (priceText.Length == 3) priceText = "00" + priceText;
			if (priceText.Length == 4) priceText = "0" + priceText;
			mTextMoney.text = priceText;
			
		}
		
		if (globalScoreUNL.numAgility > 2){
			
			level3.SetActiveRecursively(true);
			mTitle.text = GameGlobal.GetInstance().translate.traducir("UPGRADE AGILITY");
			mText.text = GameGlobal.GetInstance().translate.traducir("Moves faster for 20 seconds");
			priceText = globalScoreUNL.power4Cost.ToString();
			if (priceText.Length == 1) priceText = "0000" + priceText;
			if (priceText.Length == 2) priceText = "000" + priceText;
			if (priceText.Length == 3) priceText = "00" + priceText;
			if (priceText.Length == 4) priceText = "0" + priceText;
			mTextMoney.text = priceText;
			
		}
		
		if (globalScoreUNL.numAgility > 3){
			
			level4.SetActiveRecursively(true);
			mTitle.text = GameGlobal.GetInstance().translate.traducir("UPGRADE AGILITY");
			mText.text = GameGlobal.GetInstance().translate.traducir("Moves faster for 30 seconds");
			priceText = globalScoreUNL.power5Cost.ToString();
			if (priceText.Length == 1) priceText = "0000" + priceText;
			if (priceText.Length == 2) priceText = "000" + priceText;
			if (priceText.Length == 3) priceText = "00" + priceText;
			if (priceText.Length == 4) priceText = "0" + priceText;
			mTextMoney.text = priceText;
			
		}
		
		// Fully upgraded: all five markers show, the description is emptied and the price reads
		// "00000".
		if (globalScoreUNL.numAgility > 4){
			
			level5.SetActiveRecursively(true);
			mText.text = string.Empty;
			mTitle.text = GameGlobal.GetInstance().translate.traducir("AGILITY");
			mTextMoney.text = "00000";
			
		}
		
		// Chinese, Japanese and Korean text gets an extra refresh. A saved "zh-Hans" language
		// setting counts as Chinese even when the system language differs.
		string localLanguage = Application.systemLanguage.ToString();
		if (PlayerPrefs.GetString("language") == "zh-Hans") localLanguage = "Chinese";
		// Each forceUpdate runs on the TextMeshChanger found two levels below the title and text
		// meshes through GetChild(0).GetChild(0).
		if (localLanguage == "Chinese" || localLanguage == "Japanese" || localLanguage == "Korean"){
			((TextMeshChanger)mTitle.transform.GetChild(0).GetChild(0).GetComponent(typeof(TextMeshChanger))).StartCoroutine(((TextMeshChanger)mTitle.transform.GetChild(0).GetChild(0).GetComponent(typeof(TextMeshChanger))).forceUpdate());
			((TextMeshChanger)mText.transform.GetChild(0).GetChild(0).GetComponent(typeof(TextMeshChanger))).StartCoroutine(((TextMeshChanger)mText.transform.GetChild(0).GetChild(0).GetComponent(typeof(TextMeshChanger))).forceUpdate());
		}
		
	}
}
