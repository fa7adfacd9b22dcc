using UnityEngine;

public class batton_open_mani : MonoBehaviour {

    public GameObject shop_panel;
    public smena_razdela sr;
    public int razdel;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void clic()
    {
       
        // The shop panel is activated before switching to section razdel inside it.
        shop_panel.SetActive(true);
        sr.smena(razdel);
       
       
    }

}
