using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes a white sprite flicker by easing its alpha toward random targets. Every UpdateSpeed
/// seconds it moves ColorChangeSpeed of the remaining way, and it picks a new target once within
/// 0.01 or after more than 4 seconds.
/// </summary>
public class SunRaysScript : MonoBehaviour
{
    SpriteRenderer Sprite;
    public float ColorChangeSpeed = 0.1F, UpdateSpeed = 0.2F;
    // Use this for initialization
    void Awake()
    {
        Sprite = GetComponent<SpriteRenderer>();
    }

    private void OnEnable()
    {
        // Disabling the object stops the coroutine, so each enable starts one fresh loop.
        StartCoroutine(ChangingColor());
    }

    IEnumerator ChangingColor()
    {
        float time = 0;
        Color newcolor = new Color(1f, 1f, 1f, Random.Range(0, 1f));
        while (true)
        {
            Sprite.color = Color.Lerp(Sprite.color, newcolor, ColorChangeSpeed);
            time += UpdateSpeed;
            if (time > 4 || Mathf.Abs(Sprite.color.a - newcolor.a) < 0.01f)
            {
                time = 0;
                newcolor = new Color(1f, 1f, 1f, Random.Range(0, 1f));
            }
            yield return new WaitForSeconds(UpdateSpeed);
        }
    }
}
