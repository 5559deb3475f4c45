using AppodealAds.Unity.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    [SerializeField]
    private GameObject LoadArrows;
    [SerializeField]
    private GameObject LoadPanel;

    private float timer;

    public float appodealDelay;
    public string appKey;

    public float crushDelay = 5f;

    /// <summary>
    /// Runs once at scene load: starts the ad SDK for interstitials and banners, shows a bottom
    /// banner and hides the loading UI until OnStart reveals it.
    /// </summary>
    private void Start()
    {
        Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.BANNER);
        GoogleAnalytics.instance.LogEvent("Scene", "ApplicationStars");

        Appodeal.show(Appodeal.BANNER_BOTTOM);

        LoadPanel.gameObject.SetActive(false);
        LoadArrows.gameObject.SetActive(false);
    }
    /// <summary>
    /// Shows an interstitial after each delay, then restarts itself, so ads repeat every delay
    /// seconds until the object or scene goes away.
    /// </summary>
    IEnumerator ShowAppodeal(float delay)
    {
        yield return new WaitForSeconds(delay);
        Debug.Log("Appodeal");
        Appodeal.show(Appodeal.INTERSTITIAL);
        StartCoroutine(ShowAppodeal(delay));
    }
    public void OnStart()
    {
        LoadPanel.SetActive(true);
        LoadArrows.gameObject.SetActive(true);
        StartCoroutine(FillBar());
        GoogleAnalytics.instance.LogEvent("OnStart", "ClickedNextButton");
        StartCoroutine(ShowAppodeal(appodealDelay));

        iTween.RotateBy(LoadArrows, iTween.Hash("z", 360, "looptype", iTween.LoopType.loop, "speed", 30));

    }
    /// <summary>
    /// Adds one to timer per second while it is at most crushDelay; with the default 5, timer goes
    /// 0 to 6 over six seconds, then the reload fires two seconds later.
    /// </summary>
    IEnumerator FillBar()
    {

        if (timer <= crushDelay)
        {
            yield return new WaitForSeconds(1);
            timer++;
            StartCoroutine(FillBar());
        }
        else
        {
            // Invoke finds the method by its name string, so renaming ReloadScene breaks this
            // call.
            Invoke("ReloadScene", 2);
        }
    }

    /// <summary>
    /// Reloading the scene builds a new GameManager, so timer starts again at zero.
    /// </summary>
    private void ReloadScene()
    {
        GoogleAnalytics.instance.LogEvent("Scene", "SceneWasReloaded");
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void OnQuit()
    {
        Application.Quit();
    }

}
