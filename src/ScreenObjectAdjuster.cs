/*
 * Colours the Image on each direct child in alternating stripes: even indices get BackgroundColor0
 * and odd indices get BackgroundColor1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenObjectAdjuster : MonoBehaviour {

	public Color	BackgroundColor0 = Color.white;
	public Color	BackgroundColor1 = Color.gray;

	public void Setup()
	{
		for ( int a = 0; a < transform.childCount; a++ )
		{
			// Each child must carry an Image component, or the colour assignment fails.
			transform.GetChild(a).GetComponent<Image>().color = a % 2 == 0 ? BackgroundColor0 : BackgroundColor1;
		}
	}
}
