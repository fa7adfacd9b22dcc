using UnityEngine;
using UnityEngine.SceneManagement;

public class exit_vhod_razdel_batton : MonoBehaviour {
    public GameObject panel;
    public bool flag_dly_magaz;
    public AudioSource au;
	// Use this for initialization
	void Start () {
        // With flag_dly_magaz set, au is paused here and resumed by vhod_ehit.
        if(flag_dly_magaz)
        {
            au.Pause();
        }

    }

    // Update is called once per frame
    void Update () {
		
	}

   public void vhod_ehit()
    {
        if (flag_dly_magaz)
        {
            au.Play();
        }
        // Toggles the panel, so one handler opens and closes it.
        panel.SetActive(!panel.activeSelf);
    }
}
