using UnityEngine;

public class Player
{

    private static Player instance;

    public int lastScore;
    
    /// <summary>
    /// Private so Instance is the only way to get one; it is built on first access.
    /// </summary>
    private Player() {

    }

    public static Player Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Player();
            }
            return instance;
        }
    }



    // Access rate Us Popup Frequency 
    public int RATEUS_POPUP_FREQUENCY
    {
        // GetInt yields 0 for a missing key, and InitializePreferences does not set this one, so
        // it reads 0 until assigned.
        get { return PlayerPrefs.GetInt("RATEUSFREQUENCY"); }
        set { PlayerPrefs.SetInt("RATEUSFREQUENCY", value); }
    }

    //Access to the "showAds" key in the PlayerPrefs 
    public int SHOWADS
    {
        get { return PlayerPrefs.GetInt("showAds"); }
        set { PlayerPrefs.SetInt("showAds", value); }
    }

    //Access the "soundEnabled" key in the PlayerPrefs.
    public int SOUNDENABLED
    {
        get { return PlayerPrefs.GetInt("soundEnabled"); }
        set { PlayerPrefs.SetInt("soundEnabled", value); }
    }

    // Access to the "rateClicked" key in the PlayerPrefs.
    public int RATECLICKED
    {
        get { return PlayerPrefs.GetInt("rateClicked"); }
        set { PlayerPrefs.SetInt("rateClicked", value); }
    }


    // Function to set up the intitial game preferences.
    public void InitializePreferences()
    {
        //We need to set up the player preferences for when the game starts up. There is no point asking for the players key, if they haven't played before.
        if (!PlayerPrefs.HasKey("prefsSet"))
        {
            PlayerPrefs.SetInt("soundEnabled", 1);
            PlayerPrefs.SetInt("showAds", 1);
            PlayerPrefs.SetInt("rateClicked", 0);
            Debug.Log("prefs Set");
            //We have set the playerprefs so we don't have to again.
            PlayerPrefs.SetInt("prefsSet", 1);
        } 
    }

}
