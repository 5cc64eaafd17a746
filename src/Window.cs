using UnityEngine;

/// <summary>
/// The scrolling list of shop panels.
/// </summary>
[System.Serializable]
public class Window : MonoBehaviour {
	
	// 1 while the list takes taps; 0 while a menu holds it, so the panels' taps are ignored and
	// their updateState waits.
	public int shouldActive = 1;
}
