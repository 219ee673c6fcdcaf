/*
 * Swaps the manager figure shown in PersonSlot. SetManager stores the choice and starts a
 * coroutine that slides the current figure down and destroys it. The coroutine then spawns the new
 * figure at the lower position and slides it up. Only one swap runs at a time.
 */
using UnityEngine;
using System.Collections;

public class SettingsButtonScript : MonoBehaviour
{
	public float	SwitchSpeed = 1f;

	public LINK		LINK;
	public Transform	PersonSlot;

	WorkerScript	WorkerScript;

	public float	AdjustTransform;
	public float	AdjustPersonSlot;

	Coroutine		SwitchManagerRoutine;

	void Awake() {
		
	}

	void Start () {
		
	}

	void OnApplicationFocus( bool focus )
	{
		if ( focus )
		{
			Start();
		}
	}

	public void SetManager( ManagersScript.Managers manager )
	{
		LINK.ClothesContent.Manager = manager;
		// Stopping an unfinished swap first keeps two coroutines from moving PersonSlot at once.
		if ( SwitchManagerRoutine != null )
			StopCoroutine( SwitchManagerRoutine );
		SwitchManagerRoutine = StartCoroutine( SwitchManager( manager ) );
	}

	IEnumerator	SwitchManager( ManagersScript.Managers manager )
	{
		Vector3		firsttarget = new Vector3( 0, -9f, 0.4f );
		Vector3		secondtarget = new Vector3( 0, -3.29f, 0.4f );
		// On the first swap no figure exists yet, so the slide-out is skipped.
		if ( WorkerScript != null )
		{
			while ( true )
			{
				// SwitchSpeed is the distance moved per fixed step. The exact equality test works
				// because MoveTowards lands exactly on the target.
				PersonSlot.localPosition = Vector3.MoveTowards( PersonSlot.localPosition, firsttarget, SwitchSpeed );
				if ( PersonSlot.localPosition == firsttarget )
				{
					Destroy( WorkerScript.gameObject );
					break;
				}
				yield return new WaitForFixedUpdate();
			}
		}
		yield return new WaitForFixedUpdate();
		LINK.InstantWorker.SpawnWorker( PersonSlot, WorkerScript.SpecialWorkStates.None, WorkerScript.Workers.Manager, false, manager );
		// Places the new figure at the lower position so it can slide up into view.
		PersonSlot.GetComponent<RectTransform>().localPosition = firsttarget;
		// Assumes the spawned worker is the slot's first child.
		WorkerScript = PersonSlot.GetChild(0).GetComponent<WorkerScript>();
		yield return new WaitForFixedUpdate();
		if ( WorkerScript != null )
		{
			while ( true )
			{
				PersonSlot.localPosition = Vector3.MoveTowards( PersonSlot.localPosition, secondtarget, SwitchSpeed );
				if ( PersonSlot.localPosition == secondtarget )
				{
					break;
				}
				yield return new WaitForFixedUpdate();
			}
		}
		// A null handle tells SetManager that no swap is running.
		SwitchManagerRoutine = null;
	}
}
