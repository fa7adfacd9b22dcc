using UnityEngine;
using UnityEngine.UI;

public class schetchik_dush : MonoBehaviour
{public Text txt;
public int score;
private AudioSource au;
private bool flag;
    // Start is called before the first frame update
    void Start()
    {
        au=GetComponent<AudioSource>();
        txt=GetComponent<Text>();
        flag=false;
    }

    // Update is called once per frame
    void Update()
    {
        txt.text=score.ToString();
       if(PlayerPrefs.HasKey("dusha_max")&&PlayerPrefs.GetInt("dusha_max")>0)
       { if(score>PlayerPrefs.GetInt("dusha_max")&&!flag)
       {
           txt.color=Color.red;
           au.Play();
           flag=true;
       }}
    }
}
