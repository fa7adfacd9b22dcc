/*
 * Bouncing object: each collision with a body that has a Rigidbody replaces its velocity with the
 * fixed vector (vbok_lev, verh, vbok_prv). Touching a dd-tagged object destroys it, and touching
 * the Player plays a hit clip and spawns an effect.
 */
using UnityEngine;

public class jamp : MonoBehaviour
{
    private Rigidbody rb;
    public float verh,vbok_lev, vbok_prv;
    public GameObject fvx_start,fvx_contact;
    private AudioSource au;
    public AudioClip udar;
    public bool flag_hz_shar;
    public GameObject fvx_hz_shar;
    // Start is called before the first frame update
    void Start()
    { 
        au=GetComponent<AudioSource>();
        rb=GetComponent<Rigidbody>();
        Instantiate(fvx_start,transform.position,Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision collision)
    {if(collision.rigidbody)
    {
rb.velocity=new Vector3(vbok_lev,verh,vbok_prv);
    }
   
    if(collision.gameObject.tag=="dd"){
Destroy(this.gameObject);
    }
    if(collision.gameObject.tag=="Player"){
        au.PlayOneShot(udar);
    }
    if(collision.gameObject.tag=="Player"){
        // With flag_hz_shar set, the object is removed on its first Player contact instead of
        // staying in play.
        if(flag_hz_shar)
        {
            Instantiate(fvx_hz_shar,collision.transform.position,Quaternion.identity);
            Destroy(this.gameObject);
        }else
        {
            Instantiate(fvx_contact,collision.transform.position,Quaternion.identity);
        }
    }
    }
   
}
