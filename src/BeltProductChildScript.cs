/*
 * On each enable, copies the sprite of the nearest SpriteRenderer from the parent upward onto this
 * object's renderer.
 */
using UnityEngine;

public class BeltProductChildScript : MonoBehaviour
{
    SpriteRenderer ThisRenderer;
    SpriteRenderer ParentRenderer;

    private void OnEnable()
    {
        // Both renderers are looked up once and then reused.
        if (ThisRenderer == null || ParentRenderer == null)
        {
            ThisRenderer = GetComponent<SpriteRenderer>();
            ParentRenderer = transform.parent != null ? transform.parent.GetComponentInParent<SpriteRenderer>() : null;
        }

        if (ParentRenderer != null)
            ThisRenderer.sprite = ParentRenderer.sprite;
    }
}
