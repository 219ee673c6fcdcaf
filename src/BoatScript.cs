/*
 * Sends a "boat" child in a loop from a start marker to an end marker, and starts it at a random
 * point along that path on each enable.
 */
using UnityEngine;

public class BoatScript : MonoBehaviour
{
    private Vector3 StartPos, EndPos;
    public float Speed = 0.1f;
    private Transform Boat;

    void OnEnable()
    {
        Boat = transform.Find("boat");
        StartPos = transform.Find("startpos").localPosition;
        EndPos = transform.Find("endpos").localPosition;

        float randomtime = Random.Range(0f, 1f);

        // Linear interpolation between the markers with the z kept: a randomtime of 0.25 puts the
        // boat a quarter of the way along.
        Boat.localPosition = new Vector3(StartPos.x + ((EndPos.x - StartPos.x) * randomtime),
            StartPos.y + ((EndPos.y - StartPos.y) * randomtime),
            Boat.localPosition.z);
    }

    private void FixedUpdate()
    {
        // MoveTowards moves at most Speed per fixed step and returns EndPos exactly on arrival.
        // That lets the equality test below fire, and the boat then jumps back to StartPos.
        Boat.localPosition = Vector3.MoveTowards(Boat.localPosition, EndPos, Speed);

        if (Boat.localPosition == EndPos)
            RestartTrip();
    }

    void RestartTrip()
    {
        Boat.localPosition = StartPos;
    }
}
