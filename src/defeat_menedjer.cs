/*
 * Once lives reach zero, this freezes play, stops the spawner and the player's movement, and shows
 * the defeat panel after a delay of time seconds.
 */
using UnityEngine;

public class defeat_menedjer : MonoBehaviour
{
    public schetchil_live sl;
    public GameObject panel_defeat;
    public static bool flag_dly_paused;
public AudioSource au_global;
public GameObject spown_menedjer;
public float time;
private float tim;
public muw mw;
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale=1;
        sl=GameObject.Find("live").GetComponent<schetchil_live>();
        panel_defeat=GameObject.Find("defeat");
        panel_defeat.SetActive(false);
        // The static flag outlives a scene load, so it is cleared here together with timeScale.
        flag_dly_paused=false;
        tim=time;
        mw=GameObject.FindGameObjectWithTag("Player").GetComponent<muw>();
    }

    // Update is called once per frame
    void Update()
    {
        if(sl.live<=0){
            PlayerPrefs.SetInt("live_lvl",sl.live);
            PlayerPrefs.Save();
            Time.timeScale=0;
            spown_menedjer.SetActive(false);
            mw.enabled=false;
            // Time.deltaTime is 0 under timeScale 0, so the real-clock delta is used; with time
            // 1.5, the panel appears about 1.5 s later.
            tim-=AppPaused.deltaTime;
            
            flag_dly_paused=true;
            if(tim<=0)
            {
                panel_defeat.SetActive(true);
              au_global.Stop();
            }
        }
    }
}
