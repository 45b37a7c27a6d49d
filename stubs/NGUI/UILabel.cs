// Replacement for NGUI's UILabel: the text the label shows.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
