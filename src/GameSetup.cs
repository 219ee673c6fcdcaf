/*
 * Unity Start and Update hooks with empty bodies, so the component adds no behaviour.
 */
using UnityEngine;

public class GameSetup : MonoBehaviour {

    void Start () {

    }

    void Update () {
		
	}
}
