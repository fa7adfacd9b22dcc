using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
/// <summary>
/// Press feedback: shrinks or grows to clic_poz and plays au while held, then returns to norm_poz
/// on release.
/// </summary>
public class clic_batton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{public Vector3 norm_poz,clic_poz;
public AudioSource au;
    // Start is called before the first frame update
    void Start()
    {
       au=GetComponent<AudioSource>(); 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnPointerDown(PointerEventData eventData)
    
    {transform.localScale=clic_poz;
          
au.Play();    
    }
    public void OnPointerUp(PointerEventData eventdata)
       {
           transform.localScale=norm_poz;
           
       }
}
