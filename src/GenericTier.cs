using System.Collections;
using UnityEngine;

/// <summary>
/// Base of the shop's panels: a tap calls doClick, and updateState refreshes the labels once the
/// list is free again.
/// </summary>
[System.Serializable]
public abstract class GenericTier : MonoBehaviour {
	
	public abstract void Start ();
	
	public abstract void customInit ();
	
	public abstract IEnumerator doClick ();
	
	public abstract IEnumerator updateState ();
}
