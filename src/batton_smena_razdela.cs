using UnityEngine;

public class batton_smena_razdela : MonoBehaviour {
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
        // Switches to the section number set through razdel.
        sr.smena(razdel);
    }
}
