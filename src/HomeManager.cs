/*
 * Runs the home screen's buttons: it shows the level selector, tutorial and settings panels, hides
 * the level selector, and starts a rewarded video, playing a click sound with each panel change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HomeManager : MonoBehaviour
{
    public GameObject levelSelectorPanel;
    public GameObject tutorialPanel;
    public GameObject settingPanel;

    // Start is called before the first frame update
    void Start()
    {
        // The level selector opens by itself only when this stored flag is 1;
        // LevelSelector.LoadGame sets it to 0 before loading a level.
        if (PlayerPrefs.GetInt("PanelActivation") == 1)
        {
            levelSelectorPanel.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void RewardedAd()
    {
        RewardedVideoScript.instance.ShowRewardBasedVideo();
    }

    public void OpenLevelPanel()
    {
        levelSelectorPanel.SetActive(true);
        AudioManager.Instance.PlayClick();
    }

    public void OpenTutorial()
    {
        tutorialPanel.SetActive(true);
        AudioManager.Instance.PlayClick();
    }

    public void OpenSetting()
    {
        settingPanel.SetActive(true);
        AudioManager.Instance.PlayClick();
    }

    public void BackLevelPanel()
    {
        levelSelectorPanel.SetActive(false);
        AudioManager.Instance.PlayClick();
    }
}
