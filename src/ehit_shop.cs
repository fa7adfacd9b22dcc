/*
 * Leaves the game for the shop. exit stores the score in "dusha_max" when it beats the stored
 * best, sets the static start_batton.flag_shop and then activates lading_.
 */
using UnityEngine;

public class ehit_shop : MonoBehaviour 
{

    public GameObject lading_;
    public schetchik_dush sd;
    public schetchik_mani sm;
    // Use this for initialization
    void Start () 
    {
         // These lookups replace any references set in the inspector.
         sm = GameObject.Find("mani").GetComponent<schetchik_mani>();
         sd = GameObject.Find("shetcik_dush").GetComponent<schetchik_dush>();
	}
	

	void Update () {
		
	}

    public void exit()
    {
        if (PlayerPrefs.HasKey("dusha_max"))
        {
            if (sd.score > PlayerPrefs.GetInt("dusha_max"))
            {
                PlayerPrefs.SetInt("dusha_max", sd.score);
                PlayerPrefs.Save();

            }
        }
        else
        {
            // Without a stored best, only a positive score is written, so a score of 0 leaves the
            // key absent.
            if (sd.score > 0)
            {

                PlayerPrefs.SetInt("dusha_max", sd.score);
                PlayerPrefs.Save();
            }
        }
        start_batton.flag_shop = true;
        lading_.SetActive(true);
    }
}
