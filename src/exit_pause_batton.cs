using UnityEngine;

public class exit_pause_batton : MonoBehaviour
{
    public AppPaused ap;
    // Use this for initialization
    void Start()
    {
        ap = GameObject.Find("Paused_menedjer").GetComponent<AppPaused>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void exit()
    {

        // Sets pause off outright instead of toggling, so pressing twice keeps the game running.
        ap.isPaused = false;
    }
}
