/*
 * Shows one of the lvl objects, chosen by nomer_lvl. Start loads nomer_lvl from "lvl_nomer_magaz",
 * or 1 if absent. Update then deactivates every entry each frame and activates lvl[nomer_lvl - 1].
 */
using UnityEngine;

public class nomer_lvl_class : MonoBehaviour {

    public GameObject[] lvl;
    public int nomer_lvl;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.HasKey("lvl_nomer_magaz"))
        {
            nomer_lvl = PlayerPrefs.GetInt("lvl_nomer_magaz");
        }
        else
        {
            nomer_lvl = 1;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Only values 1 to 5 are handled, e.g. nomer_lvl 3 leaves only lvl[2] active, while 0 or 6
        // leaves the previous state as it is. Each handled value needs lvl to hold at least that
        // many entries.
        if (nomer_lvl == 1)
        {
            for (int i = 0; i < lvl.Length; i++)
            {
                lvl[i].SetActive(false);
            }
           lvl[0].SetActive(true);
        }
        if (nomer_lvl == 2)
        {
            for (int i = 0; i < lvl.Length; i++)
            {
                lvl[i].SetActive(false);
            }
            lvl[1].SetActive(true);
        }
        if (nomer_lvl == 3)
        {
            for (int i = 0; i < lvl.Length; i++)
            {
                lvl[i].SetActive(false);
            }
            lvl[2].SetActive(true);
        }
        if (nomer_lvl == 4)
        {
            for (int i = 0; i < lvl.Length; i++)
            {
                lvl[i].SetActive(false);
            }
            lvl[3].SetActive(true);
        }
        if (nomer_lvl == 5)
        {
            for (int i = 0; i < lvl.Length; i++)
            {
                lvl[i].SetActive(false);
            }
            lvl[4].SetActive(true);
        }

    }
}
