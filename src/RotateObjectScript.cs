/*
 * Spins the object around its z axis by RotateSpeed degrees each physics tick; the sign comes from
 * Direction.
 */
using UnityEngine;

public class RotateObjectScript : MonoBehaviour
{
    public enum Directions
    {
        Left, Right
    }

    public Directions Direction;

    public float RotateSpeed = 1;

    void OnEnable()
    {
        // Abs keeps the magnitude, so re-enabling never flips the sign twice.
        RotateSpeed = Direction == Directions.Left ? Mathf.Abs(RotateSpeed) : -Mathf.Abs(RotateSpeed);
    }

    void FixedUpdate()
    {
        this.transform.Rotate(0, 0, RotateSpeed);
    }
}
