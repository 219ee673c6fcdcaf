/*
 * Component holding only a serialized list of strings named Managers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class testscript : MonoBehaviour
{
    public List<string> Managers = new List<string>();

}
