/*
 * Pauses the game, saves the best schetchik_dush score and the life count, and resumes play after
 * an on-screen countdown. Update measures frame time from the real clock and publishes it in the
 * static deltaTime, which defeat_menedjer also reads. The focus and pause callbacks set isPaused.
 * Once isPaused is cleared, flag_Time drives the countdown in the sec text before timeScale
 * returns to 1. defeat_menedjer.flag_dly_paused blocks both pausing and resuming once the player
 * has lost.
 */
using UnityEngine;
using UnityEngine.UI;

public class AppPaused : MonoBehaviour
{
    public bool isPaused;
    public schetchil_live sl;
    public schetchik_dush sd;
    public GameObject panel_paused;
    private float time;
    public float time_sek;
    public bool flag_Time;
    private Text seck;
    float previousTimeSinceStartup;
    public static float deltaTime;
    public AudioSource au_global;
    private bool flag_focus;
   
    protected virtual void Awake() {
		// Seeding the clock here makes the first Update measure from Awake, so the first deltaTime
		// does not include the whole startup time.
		previousTimeSinceStartup = Time.realtimeSinceStartup;
	}
    // Start is called before the first frame update
    void Start()
    {
        time=time_sek;
        flag_Time=false;
        // GameObject.Find returns only active objects, so the Paused panel must be active in the
        // scene; it is hidden below.
        panel_paused=GameObject.Find("Paused");
       seck=GameObject.Find("sec").GetComponent<Text>();
       seck.enabled=false;
        sd=GameObject.Find("shetcik_dush").GetComponent<schetchik_dush>();
        sl=GameObject.Find("live").GetComponent<schetchil_live>();
        isPaused=false;
        panel_paused.SetActive(false);
        
    
    }

    // Update is called once per frame
    protected virtual void Update()
    {float realtimeSinceStartup = Time.realtimeSinceStartup;
			// Time.deltaTime is scaled and becomes 0 while timeScale is 0, so this real-clock
			// difference is what lets the countdown advance during a freeze.
			deltaTime = realtimeSinceStartup - previousTimeSinceStartup;
			previousTimeSinceStartup = realtimeSinceStartup;
        if(isPaused){
// A stored record is only raised: with 10 stored, a score of 12 writes 12 and a score of 7 leaves
// 10. With no record, only a positive score is saved.
if(PlayerPrefs.HasKey("dusha_max"))
        {
            if(sd.score>PlayerPrefs.GetInt("dusha_max"))
            {
                PlayerPrefs.SetInt("dusha_max",sd.score);
                PlayerPrefs.Save();
            }
        }else
        {
            if(sd.score>0)
            {
                PlayerPrefs.SetInt("dusha_max",sd.score);
                PlayerPrefs.Save();
            }
        }
        PlayerPrefs.SetInt("live_lvl",sl.live);
            PlayerPrefs.Save();
            Time.timeScale=0;
            flag_Time=true;
            au_global.Stop();
            panel_paused.SetActive(true);
        }else
        {if(flag_Time)
{
    seck.text=time.ToString("0");
seck.enabled=true;
  
            time-=deltaTime;
            panel_paused.SetActive(false);
            // Play resumes at 1, not 0, so with time_sek 3 the game restarts about 2 real seconds
            // after unpausing.
            if(time<=1)
            {
            Time.timeScale=1;
            au_global.Play();
            flag_Time=false;
                seck.enabled=false;
                time=time_sek;
            }
          
}else{
    // Without this check, the per-frame timeScale reset would undo defeat_menedjer's freeze.
    if(!defeat_menedjer.flag_dly_paused)
{
    Time.timeScale=1;
    panel_paused.SetActive(false);
}
   
}
          
        }
    }
    void OnApplicationFocus(bool hasFocus)
      {
          if(PlayerPrefs.HasKey("dusha_max"))
        {
            if(sd.score>PlayerPrefs.GetInt("dusha_max"))
            {
                PlayerPrefs.SetInt("dusha_max",sd.score);
                PlayerPrefs.Save();
            }
        }else
        {
            if(sd.score>0)
            {
                PlayerPrefs.SetInt("dusha_max",sd.score);
               PlayerPrefs.Save();
            }
        }
        PlayerPrefs.SetInt("live_lvl",sl.live);
            PlayerPrefs.Save();
        // After defeat the pause request is skipped, so Update never raises the panel or a
        // countdown over the defeat freeze.
        if(!defeat_menedjer.flag_dly_paused)
        {
              isPaused=true;
        }
          
      }
      void OnApplicationPause(bool pauseStatus)
      {
        if(PlayerPrefs.HasKey("dusha_max"))
        {
            if(sd.score>PlayerPrefs.GetInt("dusha_max"))
            {
                PlayerPrefs.SetInt("dusha_max",sd.score);
                PlayerPrefs.Save();
            }
        }else
        {
            if(sd.score>0)
            {
                PlayerPrefs.SetInt("dusha_max",sd.score);
                PlayerPrefs.Save();
            }
        }
        PlayerPrefs.SetInt("live_lvl",sl.live);
            PlayerPrefs.Save();
          if(!defeat_menedjer.flag_dly_paused)
        {
              isPaused=true;
        }
      }
}
