/*
 * Sets up the main scene and switches back to the map. Awake shows the loading screen, finds the
 * area container and map view, hooks the map button and loads the selected CEO manager. Start
 * hides the first active area and shows the map. OpenMap runs a coroutine that sets money as the
 * credit in use and shows a loading image for a tenth of a second. It then records the last-played
 * time, shows the map, destroys the open area and hides all areas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GAMEMANAGER : MonoBehaviour
{
    public Transform GameCanvas;
    public Transform UICanvas;

    Transform AreaContent;
    Transform MapView;

    public GameObject LoadingScreen;

    public AreaScript.Products ProductOpen;
    [HideInInspector]
    public AreaScript AreaScript;

    public Transform UPPERBAR, LOWERBAR;

    public Button MapButton;
    public LINK LINK;

    void Awake()
    {
        LoadingScreen.SetActive(true);

        // The area container is the first child of AreaView's first child, and its children are
        // the areas.
        AreaContent = GameCanvas.Find("AreaView").GetChild(0).GetChild(0);
        MapView = GameCanvas.Find("MapView");

        MapButton.onClick.AddListener(OpenMap);

        LINK.CEOManagerList.LoadSelectedManager();     
    }

    void Start()
    {
        for (int i = 0; i < AreaContent.childCount; i++)
        {
            if (AreaContent.GetChild(i).gameObject.activeSelf)
            {
                AreaContent.GetChild(i).gameObject.SetActive(false);
                // Only the first active area is hidden here, unlike DisableAllAreas, which hides
                // all of them.
                break;
            }
        }

        SetMapActive(true);
    }

    public void OpenMap()
    {
        StartCoroutine(OpeningMap());
    }

    IEnumerator OpeningMap()
    {
        LINK.CreditScript.SetCreditToUse(CreditScript.CreditTypes.Money);
        LINK.LOADINGIMAGE.SetActive(true);
        // The wait lets frames render the loading image before the remaining steps run.
        yield return new WaitForSeconds(0.1f);
        GetComponent<IdleCashScript>().SetTimeLastPlayed();
        SetMapActive(true);
        LINK.MapScript.DestroyOpenArea();
        DisableAllAreas();
        LINK.LOADINGIMAGE.SetActive(false);
    }

    void DisableAllAreas()
    {
        for (int i = 0; i < AreaContent.childCount; i++)
        {
            if (AreaContent.GetChild(i).gameObject.activeSelf)
            {
                AreaContent.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    void OpenAllAreas()
    {
        for (int i = 0; i < AreaContent.childCount; i++)
        {
            AreaContent.GetChild(i).gameObject.SetActive(true);
        }
    }

    void SetMapActive(bool active)
    {
        MapView.gameObject.SetActive(active);
    }

    public void DeleteSave()
    {
        ES2.DeleteDefaultFolder();
    }

    public void Restart()
    {
        // Reloads the scene at build index 0.
        SceneManager.LoadScene(0);
    }
}
