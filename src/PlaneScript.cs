/*
 * Moves the child named "object" in a straight line from the local position of child "startpos"
 * toward "endpos", a fixed step per physics tick, and jumps it back to the start on arrival. Each
 * time the object is enabled, it is placed at a random point along the path.
 */
using UnityEngine;

public class PlaneScript : MonoBehaviour
{
    public float Speed = 0.1f;
    private Vector3 StartPos, EndPos;
    private Transform Plane;

    private void OnEnable()
    {
        Plane = transform.Find("object");

        StartPos = transform.Find("startpos").localPosition;
        EndPos = transform.Find("endpos").localPosition;

        var randomtime = Random.Range(0f, 1f);

        // Interpolates x and y by the random fraction, so 0.25 puts it a quarter of the way along;
        // the object's own z is kept.
        Plane.localPosition = new Vector3(StartPos.x + ((EndPos.x - StartPos.x) * randomtime), StartPos.y + ((EndPos.y - StartPos.y) * randomtime), Plane.localPosition.z);
    }

    private void FixedUpdate()
    {
        // Speed is local units per FixedUpdate, not per second.
        Plane.localPosition = Vector3.MoveTowards(Plane.localPosition, EndPos, Speed);

        if (Plane.localPosition == EndPos)
        {
            RestartTrip();
        }
    }

    private void RestartTrip()
    {
        Plane.localPosition = StartPos;
    }
}
