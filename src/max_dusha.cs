/*
 * At Start, the saved dusha_max (0 if unset) is read into a static field and shown in this
 * object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class max_dusha : MonoBehaviour {

    public static int dusha_max;
    // Use this for initialization
    void Start () {
        dusha_max = PlayerPrefs.GetInt("dusha_max");
        GetComponent<Text>().text = dusha_max.ToString();
    }
}
