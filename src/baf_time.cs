/*
 * Runs a consumable timed bonus. Tapping the image calls baf, which spends one charge, swaps the
 * spawn manager's time for Time_baf and starts a countdown of timer_sec seconds. Update redraws
 * the charge count, remaining seconds and radial fill each frame. When the countdown ends, it
 * restores the spawn time saved at activation. The charge count is shared with baf_time_plus
 * through the "baf_time" key.
 */
using UnityEngine;
using UnityEngine.UI;


public class baf_time : MonoBehaviour
{
    public float timer_sec;
    float time;
    public int colichestvo;
    bool aktiv_;
    bool play_;
    Image image_;
    Text txt_colichestvo;
    Text txt_time;
    spawn_menedjer sm;
    float time_sm;
    public float Time_baf;
    public Image temer;
    AppPaused ap;
    public Image ris_1;
    AudioSource au;
    // Use this for initialization
    void Start()
    {
        time = timer_sec;
        temer.enabled = false;
        play_ = false;
        image_ = GetComponent<Image>();
        txt_colichestvo = GameObject.Find("colichestvo_time").GetComponent<Text>();
        txt_time = GameObject.Find("time_time").GetComponent<Text>();
        sm = GameObject.Find("spown_menedjer").GetComponent<spawn_menedjer>();
        ap = GameObject.Find("Paused_menedjer").GetComponent<AppPaused>();
        au = GetComponent<AudioSource>();


        // Both branches load the count from "baf_time", defaulting to 2 charges; only the first
        // run also writes the "baf_time_start" marker.
        if (PlayerPrefs.HasKey("baf_time_start"))
        {
            if (PlayerPrefs.HasKey("baf_time"))
            {
                colichestvo = PlayerPrefs.GetInt("baf_time");
            }
            else
            {
                colichestvo = 2;
            }



        }
        else
        {
            if (PlayerPrefs.HasKey("baf_time"))
            {
                colichestvo = PlayerPrefs.GetInt("baf_time");
            }
            else
            {
                colichestvo = 2;
            }


            PlayerPrefs.SetInt("baf_time_start", 1);
            PlayerPrefs.Save();
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (colichestvo > 0)
        {
            txt_colichestvo.text = colichestvo.ToString();
        }
        else
        {
            txt_colichestvo.text = null;
        }

        txt_time.text = time.ToString("0");

        if (colichestvo > 0)
        {
            aktiv_ = true;
        }
        else
        {
            aktiv_ = false;
        }

        if (aktiv_ == false && play_ == false)
        {
            image_.enabled = false;
            txt_colichestvo.enabled = false;
            ris_1.enabled = false;
        }
        else
        {
            image_.enabled = true;
            txt_colichestvo.enabled = true;
            ris_1.enabled = true;
        }

        // Turning raycasts off is what keeps baf from being tapped with no charges, while a bonus
        // runs or while paused, since baf itself checks none of these.
        if (aktiv_ == false || play_ == true || ap.isPaused == true)
        {
            image_.raycastTarget = false;
        }
        else
        {
            image_.raycastTarget = true;
        }



        if (play_ == true)
        {
            time -= Time.deltaTime;


            // The sound plays only while no pause flag is set and stops as soon as any is.
            if (defeat_menedjer.flag_dly_paused == false && ap.isPaused == false && ap.flag_Time == false)
            {
                if (au.isPlaying == false)
                {
                    au.Play();
                }
            }else{
                au.Stop();
            }


           

            // The fill falls linearly from 1 to 0, e.g. 2.5 seconds left of a timer_sec of 10
            // gives 0.25.
            temer.fillAmount = time / timer_sec;
            if (time <= 0)
            {
                sm.time = time_sm;
                au.Stop();
                temer.enabled = false;
                play_ = false;
                // Resetting time here gives the next activation a full timer_sec.
                time = timer_sec;
            }

        }
    }

    public void baf()
    {
        play_ = true;
        // time_sm must be taken before sm.time is overwritten, or the end of the countdown could
        // not restore it.
        time_sm = sm.time;
        sm.time = Time_baf;
        colichestvo = colichestvo - 1;
        temer.enabled = true;
        PlayerPrefs.SetInt("baf_time", colichestvo);
        PlayerPrefs.Save();

    }




}
