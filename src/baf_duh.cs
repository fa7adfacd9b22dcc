/*
 * Runs a timed power-up with a stored number of charges. Start loads the count, baf spends one
 * charge and starts the timer, and Update draws the count, the remaining time and the fill. While
 * the timer runs, Update sets spawn_menedjer.baff, which halts that manager's extra timed spawns.
 * The power-up's sound plays only while defeat, pause and the resume countdown are all inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class baf_duh : MonoBehaviour
{ public float timer_sec;
private float time;
public int colichestvo;
private bool aktiv_;
private bool play_;
private Image image_;
private Text txt_colichestvo,txt_time;
private spawn_menedjer sm;
public Image temer,ris_1,ris_2;
    private AppPaused ap;
    private AudioSource au;
    // Start is called before the first frame update
    void Start()
    { time=timer_sec;
        temer.enabled=false;
      
        play_=false;

        image_=GetComponent<Image>();
        txt_colichestvo=GameObject.Find("colichestvo_duh").GetComponent<Text>();
txt_time=GameObject.Find("time_duh").GetComponent<Text>();
        sm=GameObject.Find("spown_menedjer").GetComponent<spawn_menedjer>();
        ap=GameObject.Find("Paused_menedjer").GetComponent<AppPaused>();
        au=GetComponent<AudioSource>();
        // The first launch grants 2 charges and marks baf_duh_start. A count bought before it
        // already holds those 2 (baf_duh_plus adds them), so it is loaded as saved. Later launches
        // load the saved count, or 2 if none.
        if(PlayerPrefs.HasKey("baf_duh_start"))
        {
            if(PlayerPrefs.HasKey("baf_duh"))
            {
colichestvo=PlayerPrefs.GetInt("baf_duh");
            }else
            {
colichestvo=2;
            }
        }else
        {
             if(PlayerPrefs.HasKey("baf_duh"))
            {
colichestvo=PlayerPrefs.GetInt("baf_duh");
            }else
            {
colichestvo=2;
            }
            PlayerPrefs.SetInt("baf_duh_start",1);
            PlayerPrefs.Save();
        }
    }

    // Update is called once per frame
    void Update()
    { if(colichestvo>0)
      {
          txt_colichestvo.text=colichestvo.ToString(); 
      }else
      {
txt_colichestvo.text=null;      
      }
        txt_time.text=time.ToString("0");
        if(colichestvo>0)
        {
aktiv_=true;
        }else
        {
aktiv_=false;
        }

        // The icon stays visible while a timer runs, even after the last charge is spent, so the
        // fill still shows.
        if(!aktiv_&&!play_)
        {
image_.enabled=false;
txt_colichestvo.enabled=false;
ris_1.enabled=false;
ris_2.enabled=false;
        }else
        {image_.enabled=true;
         txt_colichestvo.enabled=true;
        ris_1.enabled=true;
ris_2.enabled=true;
        }
        // Turning off raycastTarget stops the image taking pointer clicks when no charges are
        // left, a timer is already running, or the game is paused.
        if(!aktiv_||play_||ap.isPaused)
        {
image_.raycastTarget=false;
        }else
        {
            image_.raycastTarget=true;
        }
        if(play_)
        {sm.baff=true;
           if(!defeat_menedjer.flag_dly_paused&&!ap.isPaused&&!ap.flag_Time)
           {
               if(!au.isPlaying)
               {
au.Play();
               }
           }else
           {
               au.Stop();
           }
         // Time.deltaTime is scaled, so the timer stops while timeScale is 0. The fill is time
         // over timer_sec, e.g. 4 of 10 gives 0.4.
         time-=Time.deltaTime; 
        temer.fillAmount=time/timer_sec;
            if(time<=0)
            {au.Stop();
                play_=false;
                temer.enabled=false;
                time=timer_sec;
            }
        }else
        {
            sm.baff=false;
        }

    }

    public void baf(){
play_=true;
// The count is not checked here. The saved value is what Start loads on the next launch.
colichestvo=colichestvo-1;
temer.enabled=true;
PlayerPrefs.SetInt("baf_duh",colichestvo);
PlayerPrefs.Save();
    }
}
