using UnityEngine;

public class laik_batton : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void like()
    {

        // Opens the game's Google Play page outside the app.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.SolroTia.Ark_Jump");

    }
}
