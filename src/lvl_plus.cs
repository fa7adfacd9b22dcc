/*
 * Buys the level item currently selected by scrol_lvl. proverka_mani deducts cena, saves the
 * balance and calls plus, which marks scrol_lvl.lvl as bought through its tovar_lvl_sostoynie. Too
 * few coins switches sr to section 2.
 */
using UnityEngine;

public class lvl_plus : MonoBehaviour {

    public int cena;
    mani mani_player;
    public GameObject select_tovar;
    public smena_razdela sr;
    

    // Use this for initialization
    void Start()
    {
        mani_player = GameObject.Find("Mani").GetComponent<mani>();
    }

    // Update is called once per frame
    void Update()
    {
        select_tovar = scrol_lvl.lvl;
    }
    public void plus()
    {
        // Read again here so the purchase targets the latest item touched; this relies on a
        // collision having already set it.
        select_tovar = scrol_lvl.lvl;
       
        select_tovar.GetComponent<tovar_lvl_sostoynie>().pokupkka();
    }

    public void proverka_mani()
    {
        if (mani_player.mani_player >= cena)
        {
            mani_player.mani_player = mani_player.mani_player - cena;
            PlayerPrefs.SetInt("mani_player", mani_player.mani_player);
            PlayerPrefs.Save();

            

            plus();
        }
        else
        {
            sr.smena(2);
        }

    }
}
