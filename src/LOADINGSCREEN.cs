/*
 * Fills a slider from 0 to 1 in fixed steps each physics tick, then hides itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Linq.Expressions;

public class LOADINGSCREEN : MonoBehaviour
{
    Slider LoadingBar;
    public float LoadingSpeed = 3;

    private void OnEnable()
    {
        LoadingBar = transform.Find("loadingbar").GetComponent<Slider>();
        LoadingBar.value = 0;
    }

    private void FixedUpdate()
    {
        // With LoadingSpeed 3, each step adds 0.02/3 ≈ 0.00667, so 150 steps reach 1. MoveTowards
        // lands exactly on 1, so the equality check holds.
        LoadingBar.value = Mathf.MoveTowards(LoadingBar.value, 1, 0.02f / LoadingSpeed);
        if (LoadingBar.value == 1)
        {
            transform.GetChild(1).gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
    }
}
