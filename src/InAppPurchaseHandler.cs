using UnityEngine;
using UnityEngine.Purchasing;

public class InAppPurchaseHandler : MonoBehaviour
{
    public static InAppPurchaseHandler Instance;
    const int CoinsPack1 = 5000;
    const int CoinsPack3 = 25000;

    void Awake()
    {
        Instance = this;
    }

    public void BuyNoAds()
    {
        if (Store.Buy("no_ads"))
        {
            PlayerPrefs.SetInt("ADSUNLOCK", 1);
            PlayerPrefs.Save();
            MainMenu.instance.adsremoved = true;
        }
    }

    public void BuyCoinsPack1()
    {
        if (Store.Buy("coins_pack1"))
        {
            AddCoins(CoinsPack1);
            MainMenu.instance.pack1buyed = true;
        }
    }

    public void BuyCoinsPack3()
    {
        if (Store.Buy("coins_pack3"))
        {
            AddCoins(CoinsPack3);
            MainMenu.instance.pack3buyed = true;
        }
    }

    void AddCoins(int coins)
    {
        PlayerPrefs.SetInt("total_Cash", PlayerPrefs.GetInt("total_Cash") + coins);
        PlayerPrefs.Save();
        MainMenu.instance.Mycash_show.text = "" + PlayerPrefs.GetInt("total_Cash");
    }
}
