using UnityEngine;

/// <summary>
/// Has no behaviour; it only holds the default Unity callbacks.
/// </summary>
public class StoreScreenScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
