using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds a target transform for coin effects and a coroutine that waits 0.1 seconds per coin, so a
/// count of 10 spans one second.
/// </summary>
public class TedcoinEffectScript : MonoBehaviour {

    public Transform Target;

    public void SendCoins(int amount)
    {

    }

    IEnumerator Sending(int amount)
    {
        for (int i = 0; i < amount; i++)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }

}
