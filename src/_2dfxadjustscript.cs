/*
 * Hides this object's Image whenever it is enabled and shows it again 0.02 seconds later through
 * Invoke.
 */
using UnityEngine;
using UnityEngine.UI;

public class _2dfxadjustscript : MonoBehaviour
{

    private void OnEnable()
    {
        GetComponent<Image>().enabled = false;
        Invoke("enableimage", 0.02f);

    }

    private void enableimage()
    {
        GetComponent<Image>().enabled = true;
    }
}
