using UnityEngine;

/// <summary>
/// The "not enough coins" menu, which opens the coin shop page.
/// </summary>
[System.Serializable]
public class menuCoins : MonoBehaviour {
	
	// The coin shop page, with its StoreManager.
	public GameObject store;
	
	public Window guiscroll;
	
	public virtual void moreCoins () {
		store.SetActiveRecursively(true);
	}
	
	public virtual void close () {
		store.SetActiveRecursively(false);
		gameObject.SetActiveRecursively(false);
		guiscroll.shouldActive = 1;
	}
}
