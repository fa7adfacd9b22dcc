/*
 * Toggles game sound, where flag false means on and true means off. zvuk sets the global
 * AudioListener volume, shows the matching es or no icon and saves 1 or 0 under "zvuk". clic flips
 * flag and reapplies.
 */
using UnityEngine;
using UnityEngine.UI;

public class menedjer_zvyk : MonoBehaviour
{
    public bool flag;
    public Image es, no;
    int sv;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.HasKey("zvuk"))
        {
            sv = PlayerPrefs.GetInt("zvuk");
        }
        else
        {
            // A missing setting counts as on, so a first launch starts with sound.
            sv = 1;
        }

        // Any stored value other than 1 turns sound off.
        if (sv==1)
        {
            flag = false;
            zvuk();
        }
        else
        {
            flag = true;
            zvuk();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void zvuk()
    {
        if (flag == false)
        {
            AudioListener.volume = 1;
            es.enabled = true;
            no.enabled = false;
            PlayerPrefs.SetInt("zvuk", 1);
            PlayerPrefs.Save();
        }
        else
        {
            AudioListener.volume = 0;
            es.enabled = false;
            no.enabled = true;
            PlayerPrefs.SetInt("zvuk", 0);
            PlayerPrefs.Save();
        }
    }


    public void clic()
    {
        flag = !flag;
        zvuk();
    }
}
