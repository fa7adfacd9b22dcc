/*
 * Toggles a panel and, unless panel_porojenia is showing, re-enables the spawner and restarts the
 * global music.
 */
using UnityEngine;

public class exit_trener_menejer : MonoBehaviour
{
    public GameObject panel,panel_porojenia;
    private spawn_menedjer sm;
    public AudioSource au_global;
    void Start()
    {
        sm=GameObject.Find("spown_menedjer").GetComponent<spawn_menedjer>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void vhod_ehit(){
panel.SetActive(!panel.activeSelf);
if(panel_porojenia.activeSelf){

}else
{
    
   sm.enabled=true; 
   au_global.Play(); 
}
    }
   
}
