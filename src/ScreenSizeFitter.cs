/*
 * When enabled, shrinks this object uniformly if the screen is wider than ChangeFromAspect, and
 * otherwise resets it to unit scale.
 */
using UnityEngine;

public class ScreenSizeFitter : MonoBehaviour
{
	public float	ChangeFromAspect = 0.6f;

	void	OnEnable()
	{
		float	aspect = (float)Screen.width / Screen.height;
		if ( aspect > ChangeFromAspect )
		{
			// Example: an aspect of 0.75 with the 0.6 threshold gives a scale of 0.85.
			transform.localScale = Vector3.one * ( 1 - ( aspect - ChangeFromAspect ) );
		}
		else
		{
			transform.localScale = Vector3.one;
		}
	}
}
