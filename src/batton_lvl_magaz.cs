using UnityEngine;

public class batton_lvl_magaz : MonoBehaviour {


    public nomer_lvl_class nm;
    public int sdvig;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void tap()
    {
        // sdvig is added without bounds. nomer_lvl_class shows a level only for values 1 to 5.
        nm.nomer_lvl = nm.nomer_lvl + sdvig;
      
    }
}
