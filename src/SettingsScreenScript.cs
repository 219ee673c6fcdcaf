/*
 * An empty component: its Awake and Start hooks do nothing.
 */
using UnityEngine;

public class SettingsScreenScript : MonoBehaviour
{
	void	Awake()
	{

	}

	void Start () {

	}
}
