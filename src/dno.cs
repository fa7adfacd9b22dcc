/*
 * Trigger zone that destroys objects tagged sh, mani or hz, plays a sound and spawns an effect.
 * Only sh costs a life, and never below zero.
 */
using UnityEngine;

public class dno : MonoBehaviour
{private schetchil_live sl;
    public GameObject fvx;
    private AudioSource au;
    // Start is called before the first frame update
    void Start()
    {
        sl=GameObject.Find("live").GetComponent<schetchil_live>();
       au=GetComponent<AudioSource>(); 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider collision)
    {if(collision.gameObject.tag=="sh"&&sl.live>0){
        sl.live-=1;}
       if(collision.gameObject.tag=="sh"|| collision.gameObject.tag=="mani"||collision.gameObject.tag=="hz")
       {
           Destroy(collision.gameObject) ;
           au.Play();
           // The position can still be read because Destroy takes effect at the end of the frame.
           Instantiate(fvx,collision.transform.position,Quaternion.Euler(90,0,0));
       }
    }
}
