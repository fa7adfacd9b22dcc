/*
 * Sells charges of the "baf_duh" bonus. proverka_mani checks the coin balance held by the "Mani"
 * object's mani component. If the balance covers cena, it deducts cena, saves the balance and
 * calls plus, which adds colichestvo charges to the stored count. If not, it calls sr.smena(2)
 * instead.
 */
using UnityEngine;

public class baf_duh_plus : MonoBehaviour
{

    public int colichestvo;
    public int cena;
    mani mani_player;
 
   
    public smena_razdela sr;
    // Use this for initialization
    void Start()
    {
        mani_player = GameObject.Find("Mani").GetComponent<mani>();
    }

    // Update is called once per frame
    void Update()
    {

    }

   public void plus()
    {
        if (PlayerPrefs.HasKey("baf_duh"))
        {
            PlayerPrefs.SetInt("baf_duh", PlayerPrefs.GetInt("baf_duh") + colichestvo);
            PlayerPrefs.Save();

        }
        else
        {
            // With no stored count, the charges start from 2 plus the purchase, e.g. colichestvo 3
            // stores 5.
            PlayerPrefs.SetInt("baf_duh", colichestvo + 2);
            PlayerPrefs.Save();
        }
    }

    public void proverka_mani()
    {
        if (mani_player.mani_player >= cena)
        {
            mani_player.mani_player = mani_player.mani_player - cena;
            PlayerPrefs.SetInt("mani_player", mani_player.mani_player);
            PlayerPrefs.Save();

            plus();
        }
          else
        {
            sr.smena(2);
            
        }
        
    }
}
