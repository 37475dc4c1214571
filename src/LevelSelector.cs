/*
 * Pages through levels ten at a time on ten shared levelItem slots, showing each slot's "Lock"
 * child unless that level's PlayerPrefs key "Level"+number holds 1, and loads the "Game" scene for
 * an unlocked slot. Slot i on page p maps to key "Level"+(p*10+i) and label p*10+i+1. Update shows
 * or hides the arrow buttons for the current page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour
{
    public GameObject[] levelItem;
    private int currentPageNumber;
    public int maxPageNumber;
    public GameObject leftBtn;
    public GameObject rightBtn;

    // Start is called before the first frame update
    void Start()
    {
        // The first level's flag is set on every start, so it is always unlocked.
        PlayerPrefs.SetInt("Level0", 1);

        currentPageNumber = 0;
        LoadLevelInfor();
        GetLevelMax();
        // Runs after LoadLevelInfor and unhides locks on the first slots up to the stored "Level"
        // value, which LoadGame sets to the chosen level's 1-based number.
        for (int i = 0; i < PlayerPrefs.GetInt("Level") && i < levelItem.Length; i++)
        {
            levelItem[i].transform.Find("Lock").gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (currentPageNumber == 0)
        {
            leftBtn.SetActive(false);
            rightBtn.SetActive(true);
        }
        else if (currentPageNumber == maxPageNumber)
        {
            leftBtn.SetActive(true);
            rightBtn.SetActive(false);
        }
        else
        {
            leftBtn.SetActive(true);
            rightBtn.SetActive(true);
        }
    }

    //Check level activation
    private void LoadLevelInfor()
    {
        // Needs at least ten entries in levelItem; on page 2, slot 3 reads key "Level23" and shows
        // label 24.
        for (int i = 0; i < 10; i++)
        {
            int level = PlayerPrefs.GetInt("Level" + (currentPageNumber * 10 + i).ToString());
            levelItem[i].transform.Find("LevelText").GetComponent<Text>().text = ((currentPageNumber * 10) + (i + 1)).ToString();
            if(level == 1)
            {
                levelItem[i].transform.Find("Lock").gameObject.SetActive(false);
            }
            else
            {
                levelItem[i].transform.Find("Lock").gameObject.SetActive(true);
            }
        }
    }

    private void GetLevelMax()
    {
        int maxLevel = 0;
        // At the first slot on this page whose key is 0, "LevelMax" is read, written back
        // unchanged and logged; nothing is returned.
        for (int i = 0; i < 10; i++)
        {
            int level = PlayerPrefs.GetInt("Level" + (currentPageNumber * 10 + i).ToString());
            if (level == 0)
            {
                maxLevel = PlayerPrefs.GetInt("LevelMax");
                PlayerPrefs.SetInt("LevelMax", maxLevel);
                Debug.Log("max " + maxLevel);
                break;
            }
        }
    }

    public void NextPanel()
    {
        // Pages run from 0 to maxPageNumber inclusive.
        if (currentPageNumber <= maxPageNumber - 1)
        {
            currentPageNumber = currentPageNumber + 1;
            LoadLevelInfor();
        }
        AudioManager.Instance.PlayClick();
    }

    public void PreviosPanel()
    {
        if (currentPageNumber > 0)
        {
            currentPageNumber = currentPageNumber - 1;
            LoadLevelInfor();
        }
        AudioManager.Instance.PlayClick();
    }

    public void LoadGame(int _index)
    {
        PlayerPrefs.SetInt("PanelActivation", 0);
        // _index is 1-based: slot 1 on page 1 reads "Level10" and, if that key is above 0, stores
        // Level 11 and loads the scene.
        int lockState = PlayerPrefs.GetInt("Level" + (currentPageNumber * 10 + (_index - 1)).ToString());
        AudioManager.Instance.PlayClick();
        if (lockState > 0)
        {
            PlayerPrefs.SetInt("Level", currentPageNumber * 10 + _index);
            Application.LoadLevel("Game");
        }
    }    
}
