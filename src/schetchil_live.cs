using UnityEngine;
using UnityEngine.UI;

public class schetchil_live : MonoBehaviour
{
   public Text txt;
public int live;
    // Start is called before the first frame update
    void Start()
    {
        live=PlayerPrefs.GetInt("live_lvl");
        // A saved count below 3 (missing key reads 0) restarts at 3. Bought lives from live_magaz
        // are added once and deleted. Example: live_lvl 1, live_magaz 2 gives 5.
        if(live<3)
        {
            live=3+PlayerPrefs.GetInt("live_magaz");
            PlayerPrefs.DeleteKey("live_magaz");
        }else
        {
            live=PlayerPrefs.GetInt("live_lvl")+PlayerPrefs.GetInt("live_magaz");
            PlayerPrefs.DeleteKey("live_magaz");
        }
        txt=GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        txt.text=live.ToString();
    }
}
