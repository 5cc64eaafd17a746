using System.Collections;
using UnityEngine;

/// <summary>
/// Sits two levels below a label (label, child, this) and shows the label's text in a TextMesh of
/// its own, for the languages whose letters the label's font lacks.
/// </summary>
[System.Serializable]
public class TextMeshChanger : MonoBehaviour {
	
	public virtual IEnumerator forceUpdate () {
		
		TextMesh label = (TextMesh)transform.parent.parent.GetComponent(typeof(TextMesh));
		((TextMesh)GetComponent(typeof(TextMesh))).text = label.text;
		yield break;
	}
}
