using UnityEngine;
using UnityEngine.UI;

public class mani_magaz : MonoBehaviour {

    Text txt;
    public mani mn;
	// Use this for initialization
	void Start () {
        txt = GetComponent<Text>();

	}
	
	// Update is called once per frame
	void Update () {
        // Refreshed every frame so spending shows at once.
        txt.text = mn.mani_player.ToString();
	}
}
