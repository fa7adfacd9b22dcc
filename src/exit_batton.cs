/*
 * Ends the game. exit keeps the higher of the current score and the stored "dusha_max" as the
 * best, then activates lading_.
 */
using UnityEngine;

public class exit_batton : MonoBehaviour
{
    public schetchik_dush sd;
    public GameObject lading_;
    // Use this for initialization
    void Start()
    {
        sd = GameObject.Find("shetcik_dush").GetComponent<schetchik_dush>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void exit()
    {

        if (PlayerPrefs.HasKey("dusha_max"))
        {
            // For example, a stored best of 12 and a score of 15 writes 15, while a score of 10
            // leaves 12.
            if (sd.score > PlayerPrefs.GetInt("dusha_max"))
            {
                PlayerPrefs.SetInt("dusha_max", sd.score);
                PlayerPrefs.Save();
            }
        }
        else
        {
            if (sd.score > 0)
            {
                PlayerPrefs.SetInt("dusha_max", sd.score);
                PlayerPrefs.Save();
            }
        }
        lading_.SetActive(true);
    }
}
