/*
 * Signs in to Google Play Games on Start and submits a best score to the leaderboard liderbord on
 * every frame. liders_pusk opens the leaderboard UI.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class lidirs_bord : MonoBehaviour
{
    private const string liderbord = "LEADERBOARD_ID_PLACEHOLDER"; 
    // Use this for initialization
    void Start()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                // Prints "1" on sign-in success and "2" on failure; nothing else here depends on
                // the result.
                print("1");
            }
            else
            {
                print("2");
            }
        });
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.HasKey("clic"))
        {
            // The larger of max_dusha.dusha_max and the stored "clic" value is reported, e.g. 40
            // and 55 sends 55, and the report repeats every frame.
            if (max_dusha.dusha_max > PlayerPrefs.GetInt("clic"))
            {
                Social.ReportScore( max_dusha.dusha_max, liderbord, (bool success) =>{if(success == true) print("ok");});
            }
            else
            {
                Social.ReportScore( PlayerPrefs.GetInt("clic"), liderbord, (bool success) =>{if(success == true) print("ok");});
            }
        }
        else
        {
            // Without "clic", a best of 0 is not reported.
            if(max_dusha.dusha_max > 0)
            {
                Social.ReportScore( max_dusha.dusha_max, liderbord, (bool success) =>{if(success == true) print("ok");});
            }
        }
    }

    public void liders_pusk()
    {
        Social.ShowLeaderboardUI();
        print("ok_tap");
    }
}
