// Stand-in for the 2DxFX sprite effects: plain components with no drawing; the scripts only add, find and toggle them.
using UnityEngine;

public class _2dxFX_Heat : MonoBehaviour { }

public class _2dxFX_Shiny_Reflect : MonoBehaviour { }
