/*
 * Declares tuning fields for a bump-and-stretch animation, plus a stored start position.
 */
using UnityEngine;

public class BumpingAnimationScript : MonoBehaviour
{
    Vector3 StartPosition;
    public float BumpHeight = 2;
    public float StretchHeight = 1.5f;
    public float StretchWidth = 1.5f;
    public float BumpSpeed = 0.2f;
}
