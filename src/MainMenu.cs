/*
 * Runs the main menu screen. It switches between the button panel and the help, level-select, shop
 * and quit panels. The sound setting is kept in PlayerPrefs under SOUND: 0 means muted, and a
 * missing key counts as 1. Awake and OnApplicationPause reapply that setting to
 * AudioListener.pause, while Awake and SoundButtonClick also swap the sound button's sprite. Start
 * restores normal time scale and hides the Loading panel after four seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{

    public GameObject quitDialog;

    public GameObject menuButtons;
    /// <summary>
    /// Tracks whether the quit dialog is open. Escape flips it and NoButtonClick clears it.
    /// </summary>
    bool sowQuit = false;

    AsyncOperation AsyBar;
    public Sprite SoundOff;
    public Sprite SoundOn;
    public GameObject help;
    public GameObject shop;
    public GameObject LevelBUttons;
    Slider sliderbar;
    public GameObject Loading;

    void Awake()
    {
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;
            // Looks up a child named sound under menuButtons. If no such child exists, the chained
            // GetComponent call throws here.
            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOff;

        }
        else
        {
            AudioListener.pause = false;

            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOn;
        }
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }
       
       
      
    }
    void OnApplicationPause()
    {
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }
    }


    // Use this for initialization
    void Start()
    {
        
        // Time.timeScale carries over between scenes, so this undoes any pause left in place
        // before the menu loaded.
        Time.timeScale = 1;
        StartCoroutine(adLoad());
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Each Escape press flips between the quit dialog and the menu buttons. Opening the
            // dialog also calls the ads manager.
            sowQuit = !sowQuit;

            if (sowQuit)
            {
                quitDialog.SetActive(true);
                menuButtons.SetActive(false);
                AdsManager.Instance.ShowStartApp();
            }
            else
            {
                quitDialog.SetActive(false);
                menuButtons.SetActive(true);
            }

        }
       
        if (AsyBar!=null)
        {
            print(AsyBar);
        }
        // A left click or tap anywhere closes the help panel, if it is open, and brings the menu
        // buttons back.
        if (Input.GetMouseButtonDown(0))

            if (help.activeSelf)
            {
                
                help.SetActive(false);
                menuButtons.SetActive(true);
            }
        
      



    }
    public void HelpButtonClick()
    {
        help.SetActive(true);
        menuButtons.SetActive(false);
    }
    public void PlayButtonClick()
    {
        LevelBUttons.SetActive(true);
        menuButtons.SetActive(false);
       
    }
   
    public void MoreButtonClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void YesButtonClick()
    {
        Application.Quit();
    }

    public void NoButtonClick()
    {
        sowQuit = false;
        quitDialog.SetActive(false);
        menuButtons.SetActive(true);
    }



    public void SoundButtonClick()
    {
        // Flips the stored flag. PlayerPrefs keeps it across sessions, and Awake reads it back the
        // next time the menu loads.
        if (PlayerPrefs.GetInt("SOUND", 1) == 1)
        {
            PlayerPrefs.SetInt("SOUND", 0);
            AudioListener.pause = true;

            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOff;
        }
        else
        {
            PlayerPrefs.SetInt("SOUND", 1);
            AudioListener.pause = false;
            menuButtons.transform.FindChild("sound").GetComponent<Image>().sprite = SoundOn;
        }
    }

    public void RateUS()
    {
        Application.OpenURL("market://details?id=com.examplestudio.sniper.enemy.killer");
    }
    public void ShareURL()
    {

        SocialNetworks.ShareURL("sniper enemy killer 2016", "https://play.google.com/store/apps/details?id=com.examplestudio.sniper.enemy.killer");

    }
    public void backtomenu()
    {
        menuButtons.SetActive(true); shop.SetActive(false);
    }
    IEnumerator adLoad()
    {
        // WaitForSeconds counts scaled time, which Start has just set to 1, so this is four real
        // seconds.
        yield return new WaitForSeconds(4);
        Loading.SetActive(false);

    }
}
