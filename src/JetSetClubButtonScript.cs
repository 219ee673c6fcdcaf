/*
 * An empty component with no fields or methods, so it does nothing.
 */
using UnityEngine;

public class JetSetClubButtonScript : MonoBehaviour
{
}
