/*
 * Tracks which level item the scroller touches. A 2D collision with a "lvll" object stores it in
 * the static lvl, which lvl_plus and vabar_lvl read. It also refreshes that item's buttons and
 * shows or hides l_baton and p_batton according to its conec.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scrol_lvl : MonoBehaviour {
    public static GameObject lvl;
    public GameObject lbl;
    public  GameObject l_baton, p_batton;
    int conec;
    // Use this for initialization
    void Start () {
        // Sets normal time speed whatever value the scene starts with.
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update () {
        lbl = lvl;
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "lvll")
        {
            lvl =      col.gameObject;
            lvl.GetComponent<tovar_lvl_sostoynie>().sostoynie();
            conec = lvl.GetComponent<tovar_lvl_sostoynie>().conec;
            // conec 1 hides l_baton, 2 hides p_batton and 0 shows both; any other value leaves
            // them as they were.
            if (conec==1)
            {
                l_baton.SetActive(false);
                p_batton.SetActive(true);
            }
            if (conec==2)
            {
                l_baton.SetActive(true);
                p_batton.SetActive(false);
            }
            if (conec == 0)
            {
                l_baton.SetActive(true);
                p_batton.SetActive(true);
            }

            
        }
    }
}
