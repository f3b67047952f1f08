using System;
using UnityEngine;

// The player's coins, kept in PlayerPrefs.
public static class CoinsManager
{
    private const string CoinsKey = "Coins";
    private const int StartCoins = 50;

    public static int Coins
    {
        get { return PlayerPrefs.GetInt(CoinsKey, StartCoins); }
        set
        {
            PlayerPrefs.SetInt(CoinsKey, Math.Max(0, value));
            PPManager.Save();
            if (GuiManager.Instance != null && GuiManager.Instance.GuiGoldForm != null)
            {
                GuiManager.Instance.GuiGoldForm.UpdateCoinsCounter();
            }
        }
    }

    // Takes the price and calls onSuccess; when coins are short, opens the coin shop in front of the caller
    // (or says the shop needs the internet) and calls onFail.
    public static void TrySpend(string product, int price, FormUI caller, Action onSuccess, Action onFail)
    {
        if (price >= 0 && Coins >= price)
        {
            Coins -= price;
            if (onSuccess != null)
            {
                onSuccess();
            }
            return;
        }

        var gm = GuiManager.Instance;
        if (SocialAPIHelper.InternetIsAvailable)
        {
            gm.ShowFormInFront(gm.GuiBuyCoinsForm, caller);
        }
        else
        {
            MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.YouNeedICToBuy), caller);
        }

        if (onFail != null)
        {
            onFail();
        }
    }
}
