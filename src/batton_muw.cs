using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class batton_muw : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{public static float nap_;
    public float naprov_;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnPointerDown(PointerEventData data){
        nap_=naprov_;
    }
      public void OnPointerUp(PointerEventData data){
        nap_=0;
    }
}
