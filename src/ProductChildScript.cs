/*
 * One product sprite that flies to a point above an ancestor. SetPositions records its resting
 * local position and a world target two units above its great-grandparent. SetSprite puts it back
 * at rest and shows it. StartCollecting moves it to the target at growing speed, then hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProductChildScript : MonoBehaviour
{
    public Vector3 TargetPosition, StartPosition;

    public void SetPositions()
    {
        StartPosition = transform.localPosition;

        // The target is a world position, while StartPosition is local.
        TargetPosition = transform.parent.parent.parent.position + new Vector3(0, 2, 0);
    }

    public void StartCollecting()
    {
        StartCoroutine(Collecting());
    }

    public void SetSprite(Sprite sprite)
    {
        transform.localPosition = StartPosition;
        this.GetComponent<SpriteRenderer>().sprite = sprite;
        this.gameObject.SetActive(true);
    }

    IEnumerator Collecting()
    {
        var speed = 0.01f;
        while (true)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, TargetPosition, speed);
            // The step grows by 0.01 each fixed tick (0.01, 0.02, 0.03…), so after n ticks it can
            // have covered 0.005·n·(n+1) units.
            speed += 0.01f;

            if (this.transform.position == TargetPosition)
            {
                break;
            }

            yield return new WaitForFixedUpdate();

        }

        this.gameObject.SetActive(false);
    }
}
