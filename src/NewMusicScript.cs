/*
 * Makes only the first instance's object survive scene loads. Later instances stay bound to their
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewMusicScript : MonoBehaviour
{

    static bool created = false;

    void Awake ()
    {
		if(!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;
        }
	}
}
