using UnityEngine;

public class batton_paused : MonoBehaviour
{
    AppPaused ap;
    // Use this for initialization
    void Start()
    {
        ap = GameObject.Find("Paused_menedjer").GetComponent<AppPaused>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void paused()
    {
        // Each press toggles pause, so one button both pauses and resumes.
        ap.isPaused = !ap.isPaused;

    }
}
