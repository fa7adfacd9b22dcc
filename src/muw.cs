/*
 * Moves the player sideways and deducts a life on hitting an hz object. On Android and iPhone, or
 * whenever test_ is off, movement comes from batton_muw.nap_, which on-screen buttons set while
 * held. Only test_ on other platforms uses the Horizontal axis.
 */
using UnityEngine;

public class muw :MonoBehaviour
{
    public float playerVelocity;
    private Vector3 playerPosition;
    public float bon;
    private bool plotforma;
    public bool test_;
private schetchil_live sl;

    // Start is called before the first frame update
    void Start()
    {
        sl=GameObject.Find("live").GetComponent<schetchil_live>();
        if(Application.platform==RuntimePlatform.Android||Application.platform==RuntimePlatform.IPhonePlayer)
        {
plotforma=true;
        }else
        {
            plotforma=false;
        }
    }

    // Update is called once per frame
    void Update()
    {    
       
        if(test_)
        {
if(plotforma)
{
    transform.Translate(new Vector3(batton_muw.nap_,0,0) * playerVelocity * Time.deltaTime);
        float clampPositionX=transform.position.x;
        // Clamping keeps x in [-bon, bon], e.g. bon 2 turns 2.3 into 2. y and z are forced to 0
        // every frame.
        playerPosition=new Vector3((Mathf.Clamp(clampPositionX,-bon,bon)),0,0);
        transform.position=playerPosition;
}else
{
   transform.Translate(new Vector3(Input.GetAxis("Horizontal"),0,0) * playerVelocity * Time.deltaTime);
        float clampPositionX=transform.position.x;
        playerPosition=new Vector3((Mathf.Clamp(clampPositionX,-bon,bon)),0,0);
        transform.position=playerPosition; 
}   
   

        }else
        {
            transform.Translate(new Vector3(batton_muw.nap_,0,0) * playerVelocity * Time.deltaTime);
        float clampPositionX=transform.position.x;
        playerPosition=new Vector3((Mathf.Clamp(clampPositionX,-bon,bon)),0,0);
        transform.position=playerPosition;
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        // The life check stops the count from going below zero.
        if(collision.gameObject.tag=="hz"&&sl.live>0){
            sl.live-=1;
        }
    }
    
}
