/*
 * Drives an eight-item store screen over two payment paths. On enable it resets availability,
 * hides the buy buttons, subscribes to Google billing events and queries inventory. The query
 * callback fills in prices and reveals buttons, while waitAndDisable hides any still unavailable
 * after a short delay. Purchase callbacks find the scoreGlobalUNL component by tag, add coins,
 * packs or unlocks, and save with writeToDisk. The purchase coroutine maps a product number to a
 * pay point stored in Pay_Point, which CMoenyStr and ChargeMoneySucceed use to grant the matching
 * reward when the charge result arrives.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class StoreManager : MonoBehaviour
{

	/// <summary>
	/// Set to 2 when a purchase or consume callback starts and back to 0 once the score object is
	/// found; it stays 2 if that lookup fails.
	/// </summary>
	public int transactionIsRunning = 0;
	/// <summary>
	/// True from OnEnable until any inventory, purchase or consume result arrives.
	/// </summary>
	public bool waiting  = false;
	public GameObject loading ;		
	
	
	/// <summary>
	/// Price labels indexed like the product ids: Tier1 shows the price of the id containing 1, and
	/// so on up to Tier8.
	/// </summary>
	public TextMesh Tier1 ;
	public TextMesh Tier2 ;
	public TextMesh Tier3 ;
	public TextMesh Tier4 ;
	public TextMesh Tier5 ;
	public TextMesh Tier6 ;
	public TextMesh Tier7 ;
	public TextMesh Tier8 ;
		
		
	/// <summary>
	/// Set true by queryInventorySucceededEvent; waitAndDisable deactivates each button whose flag
	/// is still false.
	/// </summary>
	public bool avalible01 = false ;
	public bool avalible02 = false ;
	public bool avalible03 = false ;
	public bool avalible04 = false ;
	public bool avalible05 = false ;
	public bool avalible06 = false ;
	public bool avalible07 = false ;
	public bool avalible08 = false ;
		
		
		
	public bool p01purchased = false;
	public bool p02purchased = false;
	public bool p03purchased = false;
	public bool p04purchased = false;
		
		
	/// <summary>
	/// Buy button renderers, disabled in OnEnable and re-enabled together with their objects when
	/// the matching product appears in inventory.
	/// </summary>
	public Renderer buyB1 ;
	public Renderer buyB2 ;
	public Renderer buyB3 ;
	public Renderer buyB4 ;
	public Renderer buyB5 ;
	public Renderer buyB6 ;
	public Renderer buyB7 ;
	public Renderer buyB8 ;

	public AudioSource coinSound ;

	private bool ifOpen;
	/// <summary>
	/// Pay point chosen by the latest purchase call; ChargeMoneySucceed reads it later to pick the
	/// reward, so a second purchase before the result arrives replaces it.
	/// </summary>
	private string Pay_Point ; 
		
			
	
	//==========================	RenRen pay helper =============================//
	public virtual IEnumerator restorePurchases()
	{
			yield return null;
	}
			
	/// <summary>
	/// Maps numProduct to a three-digit pay point: 5 gives 001, values below 5 give 00 followed by
	/// numProduct+1 (0 gives 001, 3 gives 004), and larger values give 00 followed by numProduct (6
	/// gives 006). A charge starts only when isOpenLevel approves that point, and the CMoenyStr
	/// name passed here matches the result handler below.
	/// </summary>
	public virtual IEnumerator purchase ( int numProduct)
	{
		// Logs the pay point left by the previous call, since this call assigns it below.
		Debug.Log("----------Pay_point="+Pay_Point);
		if (numProduct == 5 ){//1元MAX_LIFE
			Pay_Point="001";
			ifOpen=RenrenBillingAndroid.Instance.isOpenLevel(Pay_Point);
			


			if (ifOpen)
			{
				RenrenBillingAndroid.Instance.ChargeMoney("Window02", "CMoenyStr",Pay_Point);
			}else{Debug.Log("----------isOpen=false");}
			
		}else if (numProduct < 5 ){
			// The addition is parenthesised, so it runs before concatenation: numProduct 2 gives
			// "00" + 3, which is "003".
			Pay_Point = "00"  + (numProduct+1);
			ifOpen=RenrenBillingAndroid.Instance.isOpenLevel(Pay_Point);
			
			if (ifOpen)
			{
				RenrenBillingAndroid.Instance.ChargeMoney("Window02", "CMoenyStr",Pay_Point);
			}else{Debug.Log("----------isOpen=false");}
			
		}else{
			Pay_Point = "00"  + numProduct;
			ifOpen=RenrenBillingAndroid.Instance.isOpenLevel(Pay_Point);
			
			if (ifOpen)
			{
				RenrenBillingAndroid.Instance.ChargeMoney("Window02", "CMoenyStr",Pay_Point);
			}else{Debug.Log("----------isOpen=false");}
			
		}	
		
		yield return null;
	}	
	
	
	
	
	//==========================	Inapps script =============================//
	public virtual void OnEnable()
	{
		// Marks the store as waiting until a billing callback clears the flag.
		waiting = true;
		
		// Placeholder prices, shown until queryInventorySucceededEvent replaces them with the
		// prices the store reports.
		Tier1.text = "1RMB" ;
		Tier2.text = "2RMB" ;
		Tier3.text = "4RMB" ;
		Tier4.text = "6RMB" ;
		Tier5.text = "2RMB" ;
		Tier6.text = "4RMB" ;
		Tier7.text = "2RMB" ;
		Tier8.text = "1RMB" ;
	
		avalible01 = false ;
		avalible02 = false ;
		avalible03 = false ;
		avalible04 = false ;
		avalible05 = false ;
		avalible06 = false ;
		avalible07 = false ;
		avalible08 = false ;
	
	
	
		p01purchased = false;
		p02purchased = false;
		p03purchased = false;
		p04purchased = false;
	
		
		// Started before the query; after 0.1 s it deactivates the buttons whose products have not
		// yet been reported as available.
		StartCoroutine(waitAndDisable()) ;
		
		// Renderers are hidden at once so no button shows before availability is known.
		buyB1.enabled = false;
		buyB2.enabled = false;
		buyB3.enabled = false;
		buyB4.enabled = false;
		buyB5.enabled = false;
		buyB6.enabled = false;
		buyB7.enabled = false;
		buyB8.enabled = false;

		
		
		//Listen to all billing events

		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		// These are static events; OnDisable removes each handler, so re-enabling the store does
		// not add duplicates that would grant a reward twice.
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		
		
		// The eight queried ids; each contains exactly one digit from 1 to 8, which the callbacks
		// below use to tell them apart.
		var skus = new string[] { "com.melvifen.rider01", "com.melvifen.rider02", "com.melvifen.rider03",
			"com.melvifen.rider04", "com.melvifen.rider05", "com.melvifen.rider06", 
			"com.melvifen.rider07", "com.melvifen.rider08" };
		MonoBehaviour.print( "requesting products");
		GoogleIAB.queryInventory(skus);
		
		
	}
	
	
	/// <summary>
	/// If the inventory result arrives after this delay, queryInventorySucceededEvent reactivates
	/// the buttons it finds, so a late answer still shows them.
	/// </summary>
	public virtual IEnumerator waitAndDisable()
	{
		yield return new WaitForSeconds(0.1f);
		Debug.Log("disabling") ;
		if (!avalible01) buyB1.gameObject.SetActiveRecursively(false);
		if (!avalible02) buyB2.gameObject.SetActiveRecursively(false);
		if (!avalible03) buyB3.gameObject.SetActiveRecursively(false);
		if (!avalible04) buyB4.gameObject.SetActiveRecursively(false);
		if (!avalible05) buyB5.gameObject.SetActiveRecursively(false);
		if (!avalible06) buyB6.gameObject.SetActiveRecursively(false);
		if (!avalible07) buyB7.gameObject.SetActiveRecursively(false);
		if (!avalible08) buyB8.gameObject.SetActiveRecursively(false);
	}

	public virtual void OnDisable()
	{
		//Remove all event handlers
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	/// <summary>
	/// Prices stay at their placeholders, and the buttons stay hidden because no availability flag
	/// was set.
	/// </summary>
	public virtual void queryInventoryFailedEvent( string error )
	{
		Debug.Log("queryInventoryFailedEvent: " + error);
		loading.SetActiveRecursively(false);
		waiting=false;
	}

	/// <summary>
	/// Waits half a second, then consumes products 01 to 04. Any unconsumed ownership of these coin
	/// products is cleared, so they can be bought again.
	/// </summary>
	public virtual IEnumerator clearInapps()
	{
		yield return new WaitForSeconds(0.5f);
		
		
		var productIdentifiers = new string[]
            {
                "com.melvifen.rider01",
                "com.melvifen.rider02",
                "com.melvifen.rider03",
                "com.melvifen.rider04"
            };
		
		GoogleIAB.consumeProducts(productIdentifiers);	
	}	
	
	 
	/// <summary>
	/// Clears the loading state, schedules clearInapps and, for every returned sku, sets the label,
	/// flag and button for each digit its id contains. For example, an id ending in rider03
	/// contains 3 and no other digit from 1 to 8, so only Tier3 and buyB3 change.
	/// </summary>
	public virtual void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log("queryInventorySucceededEvent") ;
		loading.SetActiveRecursively(false);
		waiting=false;
		StartCoroutine(clearInapps());
		
		for (var i = 0; i < skus.Count; i++)
		{
			if (skus[i].productId.Contains("1")) 
			{
				Tier1.text = skus[i].price ;
				avalible01 = true;
				buyB1.enabled = true;
				buyB1.gameObject.SetActiveRecursively(true);
			}	
			if (skus[i].productId.Contains("2"))
			{
				Tier2.text = skus[i].price ;
				avalible02 = true;
				buyB2.enabled = true;
				buyB2.gameObject.SetActiveRecursively(true);
			}
			if (skus[i].productId.Contains("3"))
			{
				Tier3.text = skus[i].price ;
				avalible03 = true;
				buyB3.enabled = true;
				buyB3.gameObject.SetActiveRecursively(true);
			}
			if (skus[i].productId.Contains("4"))
			{
				Tier4.text = skus[i].price ;
				avalible04 = true;
				buyB4.enabled = true;
				buyB4.gameObject.SetActiveRecursively(true);
			}
			if (skus[i].productId.Contains("5")) 
			{
				Tier5.text = skus[i].price ;
				avalible05 = true;
				buyB5.enabled = true;
				buyB5.gameObject.SetActiveRecursively(true);
			}	
			if (skus[i].productId.Contains("6"))
			{
				Tier6.text = skus[i].price ;
				avalible06 = true;
				buyB6.enabled = true;
				buyB6.gameObject.SetActiveRecursively(true);
			}
			if (skus[i].productId.Contains("7"))
			{
				Tier7.text = skus[i].price ;
				avalible07 = true;
				buyB7.enabled = true;
				buyB7.gameObject.SetActiveRecursively(true);
			}
			if (skus[i].productId.Contains("8"))
			{
				Tier8.text = skus[i].price ;
				avalible08 = true;
				buyB8.enabled = true;
				buyB8.gameObject.SetActiveRecursively(true);
			}
		}
	}

	/// <summary>
	/// Besides clearing the loading state, consumes products 01 to 04 just as clearInapps does, but
	/// without its delay.
	/// </summary>
	public virtual void purchaseFailedEvent( string error )
	{
		Debug.Log("purchaseFailedEvent: " + error);
		loading.SetActiveRecursively(false);
		waiting=false;
		
		
		var productIdentifiers = new string[]
            {
                "com.melvifen.rider01",
                "com.melvifen.rider02",
                "com.melvifen.rider03",
				"com.melvifen.rider04"
            };
		
		GoogleIAB.consumeProducts(productIdentifiers);
	}

	/// <summary>
	/// Grants the reward for the purchased id. Coin products 01 to 04 add 5000, 20000, 60000 or
	/// 100000 coins, save, and are consumed so they can be bought again. Packs 05 to 08 are not
	/// consumed; each sets its own flag to 2, and returns without granting or saving if that flag
	/// is already 2.
	/// </summary>
	public virtual void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log("purchaseSucceededEvent: " + purchase.productId);
		transactionIsRunning = 2 ;
		
		scoreGlobalUNL scoreGlobalUNL1 = null ;
		
		GameObject getScoreRef = GameObject.FindGameObjectWithTag("ScoreGlobalUNL");
		
		// Without the tagged score object nothing is granted, and loading and waiting keep their
		// current values.
		if(getScoreRef) 
		{
			scoreGlobalUNL1 = (scoreGlobalUNL)getScoreRef.GetComponent(typeof(scoreGlobalUNL));
		}else	{return;}
		
		transactionIsRunning = 0;
		loading.SetActiveRecursively(false);
		waiting=false;
		

		
		// For the eight queried ids exactly one of these digit checks matches, so one branch runs
		// per purchase.
		if (purchase.productId.Contains("1"))
		{
			Debug.Log("he comprado product01");
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 5000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			
			GoogleIAB.consumeProduct("com.melvifen.rider01");
		}
		
		
		
		if (purchase.productId.Contains("2"))
		{
			Debug.Log("he comprado product02");
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 20000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			
			GoogleIAB.consumeProduct("com.melvifen.rider02");
		}
		
		if (purchase.productId.Contains("3"))
		{
			Debug.Log("he comprado product03");
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 60000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			
			GoogleIAB.consumeProduct("com.melvifen.rider03");
		}	
		
		if (purchase.productId.Contains("4"))
		{
			Debug.Log("he comprado product04");
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 100000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			
			GoogleIAB.consumeProduct("com.melvifen.rider04");
		}
		
		if (purchase.productId.Contains("5"))
		{
			Debug.Log("he comprado product05");
	        // Already owned: returns before the sound and the save, so a repeat purchase leaves
	        // the score state unchanged.
	        if (scoreGlobalUNL1.doubleCoin == 2) return;
			scoreGlobalUNL1.doubleCoin = 2;
	        scoreGlobalUNL1.isInApp = 1;
	        scoreGlobalUNL1.bike05 = 1;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
		}	
		if (purchase.productId.Contains("6"))
		{
			Debug.Log("he comprado product06");
	        if (scoreGlobalUNL1.packPremium == 2) return;
	        scoreGlobalUNL1.packPremium = 2;
	        scoreGlobalUNL1.isInApp = 1;
	        scoreGlobalUNL1.character02 = 1;
	        scoreGlobalUNL1.character03 = 1;
	        scoreGlobalUNL1.character04 = 1;
	        scoreGlobalUNL1.character05 = 1;
	        scoreGlobalUNL1.bike02 = 1;
	        scoreGlobalUNL1.bike03 = 1;
	        scoreGlobalUNL1.bike04 = 1;
	        scoreGlobalUNL1.bike05 = 1;
	        scoreGlobalUNL1.bike06 = 1;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
		}			
		if (purchase.productId.Contains("7"))
		{
			Debug.Log("he comprado product07");
	        if (scoreGlobalUNL1.packPower == 2) return;
	        scoreGlobalUNL1.packPower = 2;
	        scoreGlobalUNL1.isInApp = 1;
	        scoreGlobalUNL1.numBoost01PU = scoreGlobalUNL1.numBoost01PU + 10;
	        scoreGlobalUNL1.numBoost02PU = scoreGlobalUNL1.numBoost02PU + 10;
	        scoreGlobalUNL1.numextraLifePU = scoreGlobalUNL1.numextraLifePU + 10;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
		}		
		
		if (purchase.productId.Contains("8"))
		{
			Debug.Log("he comprado product08");
	        if (scoreGlobalUNL1.packStarter == 2) return;
	        scoreGlobalUNL1.packStarter = 2;
	        scoreGlobalUNL1.isInApp = 1;
	        scoreGlobalUNL1.character04 = 1;
	        scoreGlobalUNL1.character05 = 1;
			scoreGlobalUNL1.custom02 = 1;
			// The starter pack is the only pack that also adds coins: 2000, plus 2 of each
			// power-up.
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 2000;
	        scoreGlobalUNL1.numBoost01PU = scoreGlobalUNL1.numBoost01PU + 2;
	        scoreGlobalUNL1.numBoost02PU = scoreGlobalUNL1.numBoost02PU + 2;
	        scoreGlobalUNL1.numextraLifePU = scoreGlobalUNL1.numextraLifePU + 2;
	        scoreGlobalUNL1.bike06 = 1;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
		}						
		
				
	}

	/// <summary>
	/// Only logs and clears the loading state; coin rewards were already granted in
	/// purchaseSucceededEvent before consumption.
	/// </summary>
	public virtual void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log("consumePurchaseSucceededEvent: " + purchase.productId);
		
		transactionIsRunning = 2 ;
		
		scoreGlobalUNL scoreGlobalUNL1 = null ;
		
		GameObject getScoreRef = GameObject.FindGameObjectWithTag("ScoreGlobalUNL");
		
		if(getScoreRef) 
		{
			scoreGlobalUNL1 = (scoreGlobalUNL)getScoreRef.GetComponent(typeof(scoreGlobalUNL));
		}else	{return;}
		
		transactionIsRunning = 0;
		loading.SetActiveRecursively(false);
		waiting=false;
		

		
		if (purchase.productId.Contains("1")) Debug.Log("he consimido product01");
		
		
		
		if (purchase.productId.Contains("2")) Debug.Log("he consimido product02");
		
		if (purchase.productId.Contains("3")) Debug.Log("he consimido product03");
		
		if (purchase.productId.Contains("4")) Debug.Log("he consimido product04");
	
	}
	

	public virtual void consumePurchaseFailedEvent( string error )
	{
		Debug.Log("consumePurchaseFailedEvent: " + error);
		loading.SetActiveRecursively(false);
		waiting=false;
	}
	
	
	
	
	
	
	//==============================	RenRen pay helper	===============================//	
	public virtual void CMoenyStr(string str)
	{
		// getResultCode turns the raw callback string into a code. 1001 grants a reward through
		// ChargeMoneySucceed, 1002 and 1003 call the empty fail and cancel handlers, and 1004 or
		// any other code only logs or does nothing.
		Debug.Log("------1 UpgradeCallback str = " + str);
		str=RenrenBillingAndroid.Instance.getResultCode(str);
		
		
		Debug.Log("------2 UpgradeCallback str = " + str);
		switch (str)
		{
		case "1001":
			// The literal "str" is passed rather than the result; ChargeMoneySucceed ignores its
			// argument and reads Pay_Point instead.
			ChargeMoneySucceed("str");
			Debug.Log("------UpgradeCallback-SUCCESS_CODE");
			break;

		case "1002":
			Debug.Log("------UpgradeCallback-FAIL_CODE");
			ChargeMoneyFail("str");
			break;

		case "1003":
			Debug.Log("------UpgradeCallback-CANCEL_CODE");			
			ChargeMoneyCancel("str");
			break;

		case "1004":
			Debug.Log("------UpgradeCallback-PAYCONFIG_FAIL_OR_FREE_CODE");
			break;
		default:
			break;		
		}
	}
	

	/// <summary>
	/// The reward is chosen by Pay_Point, not by the argument. Pay points 002 to 005 add 5000,
	/// 20000, 60000 or 100000 coins, so purchase(1) leads to 002 and 5000 coins. 001, 007 and 008
	/// return early when their flag is already 2, while 006 reapplies its unlocks and saves each
	/// time. Any other pay point grants nothing.
	/// </summary>
	public virtual void ChargeMoneySucceed(string str)
	{
	
		scoreGlobalUNL scoreGlobalUNL1 = null ;
		GameObject getScoreRef = GameObject.FindGameObjectWithTag("ScoreGlobalUNL");
		// Returns without any reward if the tagged score object is missing.
		if(getScoreRef) 	{	scoreGlobalUNL1 = (scoreGlobalUNL)getScoreRef.GetComponent(typeof(scoreGlobalUNL));
		}else	{return;}

		
		switch (Pay_Point)
		{
		case "002":
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 5000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----PAY1");
			break;

		case "003":
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 20000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----PAY2");	
			break;
			
		case "004":
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 60000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----PAY3");	
			break;
			
		case "005":
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 100000;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----PAY4");	
			break;
		
		case "001":
			if (scoreGlobalUNL1.doubleCoin == 2) return;
			scoreGlobalUNL1.doubleCoin = 2;
			scoreGlobalUNL1.isInApp = 1;
			scoreGlobalUNL1.bike05 = 1;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----Pack01");	
			break;
			
		case "006":
			scoreGlobalUNL1.packPremium = 2;
			scoreGlobalUNL1.isInApp = 1;
			scoreGlobalUNL1.character02 = 1;
			scoreGlobalUNL1.character03 = 1;
			scoreGlobalUNL1.character04 = 1;
			scoreGlobalUNL1.character05 = 1;
			scoreGlobalUNL1.bike02 = 1;
			scoreGlobalUNL1.bike03 = 1;
			scoreGlobalUNL1.bike04 = 1;
			scoreGlobalUNL1.bike05 = 1;
			scoreGlobalUNL1.bike06 = 1;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----Pack02");	
			break;
			
		case "007":
			if (scoreGlobalUNL1.packPower == 2) return;
			scoreGlobalUNL1.packPower = 2;
			scoreGlobalUNL1.isInApp = 1;
			scoreGlobalUNL1.numBoost01PU = scoreGlobalUNL1.numBoost01PU + 10;
			scoreGlobalUNL1.numBoost02PU = scoreGlobalUNL1.numBoost02PU + 10;
			scoreGlobalUNL1.numextraLifePU = scoreGlobalUNL1.numextraLifePU + 10;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----Pack03");	
			break;
			
		case "008":
			if (scoreGlobalUNL1.packStarter == 2) return;
			scoreGlobalUNL1.packStarter = 2;
			scoreGlobalUNL1.isInApp = 1;
			scoreGlobalUNL1.character04 = 1;
			scoreGlobalUNL1.character05 = 1;
			scoreGlobalUNL1.custom02 = 1;
			scoreGlobalUNL1.totalCoins = scoreGlobalUNL1.totalCoins + 2000;
			scoreGlobalUNL1.numBoost01PU = scoreGlobalUNL1.numBoost01PU + 2;
			scoreGlobalUNL1.numBoost02PU = scoreGlobalUNL1.numBoost02PU + 2;
			scoreGlobalUNL1.numextraLifePU = scoreGlobalUNL1.numextraLifePU + 2;
			scoreGlobalUNL1.bike06 = 1;
			coinSound.Play();
			scoreGlobalUNL1.writeToDisk();
			Debug.Log("ChargeMoneySucceed-----Pack04");	
			break;
		
	
	
		default:
			break;		
		}
		
	}
	

	/// <summary>
	/// Empty: a failed or cancelled charge leaves the store and score state as they are.
	/// </summary>
	public virtual void ChargeMoneyFail(string str)
	{
		
	}
	

	public virtual void ChargeMoneyCancel(string str)
	{

	}	
	
	
	
	
	// Main
	public virtual void Main()
	{
	
	}
}
