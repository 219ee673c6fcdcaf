/*
 * Hides the parent object of this button, which closes the screen the button sits on.
 */
using UnityEngine;

public class ScreenCloseButtonScript : MonoBehaviour
{
	public void CloseScreen()
	{
		transform.parent.gameObject.SetActive(false);
	}
}
