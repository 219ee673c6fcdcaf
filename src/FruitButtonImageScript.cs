/*
 * Exposes SplashEffect as a callable method with an empty body, so calling it has no effect.
 */
using UnityEngine;

public class FruitButtonImageScript : MonoBehaviour {

    public void SplashEffect()
    {
    }
}
