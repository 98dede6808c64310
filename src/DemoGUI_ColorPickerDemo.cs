/*
 * Draws two 12-point labels at the top-right screen corner every GUI pass, copying the label style
 * so the shared skin stays unchanged.
 */
using UnityEngine;

public class DemoGUI_ColorPickerDemo : MonoBehaviour
{
	void Start( )
	{
	}

	void OnGUI( )
	{
		GUIStyle myStyle = new GUIStyle( GUI.skin.label );
		myStyle.fontSize = 12;
		GUI.Label( new Rect( Screen.width - 180, 10, 180, 80 ), "Copyright (C) Alex Sample", myStyle );
		GUI.Label( new Rect( Screen.width - 180, 30, 180, 80 ), "Website http://sample-author.example", myStyle );
	}
}
