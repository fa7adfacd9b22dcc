/*
 * Credits coins for real-money purchases. Start subscribes to
 * PurchaseManager.OnPurchaseConsumable. The handler maps the purchased product id to a coin
 * amount, adds it to the mani component and saves the balance under "mani_player".
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class mani_ril_plus : MonoBehaviour {
    public string cena;
    mani mani_player;
    public int ril_mani;
	// Use this for initialization
	void Start () {
        PurchaseManager.OnPurchaseConsumable += PurchaseManager_OnPurchaseConsumable;



        mani_player = GameObject.Find("Mani").GetComponent<mani>();
    }

    private void PurchaseManager_OnPurchaseConsumable(PurchaseEventArgs args)
    {
        // The ids "150", "350" and "550" each add that many coins, and any other id changes
        // nothing. Storing the id in cena overwrites its inspector value.
        cena = args.purchasedProduct.definition.id;
        if (cena== "150")
        {
            mani_player.mani_player = mani_player.mani_player + 150;
            PlayerPrefs.SetInt("mani_player", mani_player.mani_player);
            PlayerPrefs.Save();
        }
        if (cena == "350")
        {
            mani_player.mani_player = mani_player.mani_player + 350;
            PlayerPrefs.SetInt("mani_player", mani_player.mani_player);
            PlayerPrefs.Save();
        }
        if (cena == "550")
        {
            mani_player.mani_player = mani_player.mani_player + 550;
            PlayerPrefs.SetInt("mani_player", mani_player.mani_player);
            PlayerPrefs.Save();
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
