/*
 * Scores whatever hits this object. Each collision plays the sound, and the other object's tag
 * picks the effect: "sh" adds a point, "hz" removes one and "mani" adds a coin.
 */
using UnityEngine;

public class voronka : MonoBehaviour
{
    public ParticleSystem fvx_zachot;
    public ParticleSystem fvx_zachot_mani;
    public ParticleSystem fvx_zachot_minus;
    schetchik_dush sd;
    schetchik_mani sm;
    AudioSource au;
    // Use this for initialization
    void Start()
    {
        au = GetComponent<AudioSource>();
        sd = GameObject.Find("shetcik_dush").GetComponent<schetchik_dush>();
       
        sm = GameObject.Find("mani").GetComponent<schetchik_mani>();
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        au.Play();
      

        if (collision.gameObject.tag == "sh")
        {
            sd.score++;
            Instantiate(fvx_zachot, transform.position, Quaternion.identity);          
        }
        if (collision.gameObject.tag == "hz")
        {
            Instantiate(fvx_zachot_minus, transform.position, Quaternion.identity);
            // The score stops at 0, so a hit at 0 leaves it at 0.
            if (sd.score > 0)
            {
                sd.score--;
            }
        }
        if (collision.gameObject.tag=="mani")
        {
            Instantiate(fvx_zachot_mani, transform.position, Quaternion.identity);
            sm.mani++;
            // The saved balance is incremented from its stored value, with GetInt giving 0 when
            // the key is absent, separately from sm.mani.
            PlayerPrefs.SetInt("mani_player", 1+PlayerPrefs.GetInt("mani_player"));
            PlayerPrefs.Save();
        }

    }
}
