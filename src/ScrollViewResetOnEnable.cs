/*
 * When enabled, moves this object back to its local origin, or moves its parent instead when
 * parent is set.
 */
using UnityEngine;

public class ScrollViewResetOnEnable : MonoBehaviour
{
	public bool		parent;
	void	OnEnable()
	{
		if ( parent )
		{
			transform.parent.localPosition = Vector3.zero;
		}
		else
		{
			transform.localPosition = Vector3.zero;	
		}
	}
}
