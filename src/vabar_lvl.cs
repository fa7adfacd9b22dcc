using UnityEngine;

public class vabar_lvl : MonoBehaviour {
    public GameObject[] tovar;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void vabar()
    {
        // Deselects every level first so only the one under the selector ends up selected.
        for (int i=0; i < tovar.Length; i++) 
        {
            tovar[i].GetComponent<tovar_lvl_sostoynie>().ne_vabarr();
        }

        scrol_lvl.lvl.GetComponent<tovar_lvl_sostoynie>().vabarr();
    }
}
