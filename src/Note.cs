/*
 * Holds note text, a 0–50 vertical offset, a color and two flags.
 */
using UnityEngine;

public class Note : MonoBehaviour {
	[Multiline(5)]
	public string text = string.Empty;
	[Range(0, 50)]
	public float offsetY = 5;
	public Color color = Color.yellow;
	public bool showNote = true;
	public bool showONB = true;
}
