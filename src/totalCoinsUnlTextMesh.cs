/*
 * Keeps this object's TextMesh showing the coin total of the scoreGlobalUNL component tagged
 * ScoreGlobalUNL, which is looked up on each enable.
 */
using System;
using UnityEngine;

[Serializable]
public class totalCoinsUnlTextMesh : MonoBehaviour
{
	private scoreGlobalUNL globalScoreUNL;
	private bool	isGlobalMode;
	private TextMesh coinsTotal;
	
	public virtual void OnEnable()
	{
		GameObject getGlobalRef = GameObject.FindGameObjectWithTag("ScoreGlobalUNL");
		
		if(getGlobalRef){
			isGlobalMode = true;
			globalScoreUNL = (scoreGlobalUNL)getGlobalRef.GetComponent(typeof(scoreGlobalUNL));
		}
		
		coinsTotal = (TextMesh)GetComponent(typeof(TextMesh));

	}

	public virtual void Update()
	{
		// If no tagged object was found, the text is left unchanged.
		if (isGlobalMode) 
		{
			coinsTotal.text = globalScoreUNL.totalCoins.ToString();
		}	
	}
	
	public virtual void Main()
	{

	}
}
