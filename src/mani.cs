using UnityEngine;

public class mani : MonoBehaviour {

    public int mani_player;
    // Use this for initialization
    void Start () {
        mani_player = PlayerPrefs.GetInt("mani_player");
    }
}
