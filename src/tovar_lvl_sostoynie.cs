/*
 * Holds the bought and selected state of one shop level item, saved under the object's name plus
 * "pok" and "vab". sostoynie picks which of pokupka, vabar, ok and zagluska are visible. pokupkka
 * marks the item bought, and vabarr and ne_vabarr set or clear its selection.
 */
using UnityEngine;

public class tovar_lvl_sostoynie : MonoBehaviour {

    public int kuplin_da_net;
    public int vabran_da_net;
    public GameObject pokupka;
    public GameObject vabar;
    public int id_lvl;
    string name_save;
    public GameObject panel_poadrovleniy;

    public static GameObject lvl;
    public int conec;
    public GameObject zagluska, ok;
	// Use this for initialization
	void Start () {

        // Object names must differ, since two items with the same name would share saved state.
        name_save = gameObject.name;

        // When a key is absent, the inspector value is kept.
        if (PlayerPrefs.HasKey(name_save + "pok"))
        {
            kuplin_da_net = PlayerPrefs.GetInt(name_save + "pok");
        }

        if (PlayerPrefs.HasKey(name_save + "vab"))
        {
            vabran_da_net = PlayerPrefs.GetInt(name_save + "vab");
        }

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void sostoynie()
    {
        // Not bought shows pokupka and zagluska, bought and selected shows ok, and bought but not
        // selected shows vabar.
        if (kuplin_da_net ==1)
        {
            if (vabran_da_net==1)
            {
                vabar.SetActive(false);
                ok.SetActive(true);
            }
            else
            {
                vabar.SetActive(true);
                ok.SetActive(false);
            }
            pokupka.SetActive(false);
            zagluska.SetActive(false);
        }
        else
        {
            pokupka.SetActive(true);
            vabar.SetActive(false);
            zagluska.SetActive(true);
            ok.SetActive(false);
        }
    }

    public void pokupkka()
    {
        kuplin_da_net = 1;
        PlayerPrefs.SetInt(name_save + "pok", kuplin_da_net);
        PlayerPrefs.Save();
        sostoynie();

        if (panel_poadrovleniy != null)
            panel_poadrovleniy.SetActive(true);
    }

    public void vabarr()
    {
        vabran_da_net = 1;
        PlayerPrefs.SetInt(name_save + "vab", vabran_da_net);
        // id_lvl goes to "mis" and "lvl_nomer_magaz"; nomer_lvl_class reads the latter only in its
        // Start.
        PlayerPrefs.SetInt("mis", id_lvl);
        PlayerPrefs.Save();
        sostoynie();
        PlayerPrefs.SetInt("lvl_nomer_magaz", id_lvl);
        PlayerPrefs.Save();

    }

    public void ne_vabarr()
    {
        vabran_da_net = 0;
        PlayerPrefs.SetInt(name_save + "vab", vabran_da_net);
        PlayerPrefs.Save();
        sostoynie();

    }
}
