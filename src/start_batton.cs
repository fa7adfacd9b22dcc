using UnityEngine;

public class start_batton : MonoBehaviour {

    public static bool flag_shop;
    public GameObject lading_;
    public GameObject shop_panel;
    // Use this for initialization
    void Start () {
        // Set by ehit_shop: the player left the game for the shop.
        if (flag_shop)
        {
            shop_panel.SetActive(true);
            flag_shop = false;
        }
    }

    public void start()
    {
        lading_.SetActive(true);
    }
}
