using UnityEngine;
using UnityEngine.UI;

public class schetchik_mani : MonoBehaviour
{public Text txt;
public int mani;
    // Start is called before the first frame update
    void Start()
    {
        txt=GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors mani into the Text each frame, so other scripts only change mani.
        txt.text=mani.ToString();
    }
}
