/*
 * Empty component; its attribute lets it run in the editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WindowScreenScript : MonoBehaviour 
{



}
