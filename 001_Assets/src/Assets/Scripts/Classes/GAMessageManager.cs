/*
 * Static handlers turn game, purchase, social, sync and ad events into colon-separated id strings
 * and send them through GA.API.Design.NewEvent, or GA.API.Business.NewEvent for a successful
 * purchase. Level numbers are formatted with "D3", so level 7 becomes "007". Many handlers send
 * two ids for one occurrence: one grouped by event kind and one grouped under "Level:NNN:". That
 * way the same event can be read either way. GAUserID registers a custom user id on Start. It
 * takes the id from the device, from a value stored through PPManager, or from a freshly generated
 * hash, and stores the result back.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

public class GAMessageManager : MonoBehaviour
{
    private const string FACEBOOK_KEY = "Facebook:";

    #region Game Events

    /// <summary>
    /// For level 12 with GetStars returning 3, this sends "Level:Won:012:Stars:3" and then
    /// "Level:012:Won:Stars:3".
    /// </summary>
    public static void OnVictory(GameRules gameRules, int currLevel)
    {
        GA.API.Design.NewEvent("Level:Won:" + currLevel.ToString("D3") +
                               ":Stars:" + gameRules.GetStars());

        GA.API.Design.NewEvent("Level:" + currLevel.ToString("D3") +
                               ":Won:Stars:" + gameRules.GetStars());
    }

    public static void OnLoss(int currLevel)
    {
        GA.API.Design.NewEvent("Level:Lost:" + currLevel.ToString("D3"));
        GA.API.Design.NewEvent("Level:" + currLevel.ToString("D3") + ":Lost");
    }

    public static void OnStartLevel(int currLevel)
    {
        GA.API.Design.NewEvent("Level:Started:" + currLevel.ToString("D3"));
        GA.API.Design.NewEvent("Level:" + currLevel.ToString("D3") + ":Started");
    }

    #endregion

    #region Unlock set event

    public static void OnSetUnlockViaQuests(int set)
    {
        GA.API.Design.NewEvent("Unlock:QuestsUnlock:LevelSet:" + set.ToString("D3"));
    }

    #endregion

    #region IAP Events

    /// <summary>
    /// IAP handlers take the level from LevelsController.LastOpenedLevel rather than a parameter,
    /// so they are tagged with whichever level was opened last.
    /// </summary>
    public static void OnGetPrice(string sku)
    {
        GA.API.Design.NewEvent("IAP:PriceRequest:" + sku +
                               ":Level:" + LevelsController.LastOpenedLevel.ToString("D3"));

        GA.API.Design.NewEvent("Level:" + LevelsController.LastOpenedLevel.ToString("D3") +
                ":IAP:PriceRequest:" + sku);
    }

    public static void OnPurchaseSuccessful(string sku, int priceInUSD)
    {
        // The price is passed as the amount with currency "USD", and a matching per-level design
        // event follows.
        GA.API.Business.NewEvent("IAP:PurchaseSuccessful:" + sku +
                                 ":Level:" + LevelsController.LastOpenedLevel.ToString("D3"), "USD", priceInUSD);

        GA.API.Design.NewEvent("Level:" + LevelsController.LastOpenedLevel.ToString("D3") +
                ":IAP:PurchaseSuccessful:" + sku);
    }

    /// <summary>
    /// Unlike the other purchase handlers, the level here comes from the caller, not from
    /// LastOpenedLevel.
    /// </summary>
    public static void OnCoinsSpend(string coinsProduct, int level)
    {
        GA.API.Design.NewEvent("IAP:CoinsSpend:" + coinsProduct + 
                               ":Level:" + level.ToString("D3"));
                               
        GA.API.Design.NewEvent("Level:" + level.ToString("D3") + ":IAP:CoinsSpend:" + coinsProduct);

    }

    public static void OnSetUnlockViaBuy()
    {
    }

    public static void OnPurchaseFailed(string sku, string error)
    {
        // The error text is appended as it stands, so any colons inside it become extra segments
        // of the id.
        GA.API.Design.NewEvent("IAP:PurchaseFailed:" + sku +
                               ":Level:" + LevelsController.LastOpenedLevel.ToString("D3") +
                               ":Error:" + error);

        GA.API.Design.NewEvent("Level:" + LevelsController.LastOpenedLevel.ToString("D3") +
                ":IAP:PurchaseFailed:" + sku + ":Error:" + error);
    }

    public static void SKUParseError(string sku, string errorMessage)
    {
        GA.API.Design.NewEvent("IAP:SKU:" + sku + ":ParseError:" + errorMessage);
    }

    public static void IAPException(string sku, string errorMessage)
    {
        GA.API.Design.NewEvent("IAP:SKU:" + sku + ":Exception:" + errorMessage);
    }

    #endregion

    #region Social Events

    public static void LifeAccepted()
    {
        GA.API.Design.NewEvent("SocialAPI:Lives:Accepted");
    }

    /// <summary>
    /// One accepted key produces two ids: an unlock event for the level set and a social acceptance
    /// event.
    /// </summary>
    public static void KeyAccepted(int levelSet)
    {
        GA.API.Design.NewEvent("Unlock:UserKey:LevelSet:" + levelSet.ToString("D3"));
        GA.API.Design.NewEvent("SocialAPI:UnlockKeys:Accepted:" + levelSet.ToString("D3"));
    }

    public static void LifeRequestAccepted()
    {
        GA.API.Design.NewEvent("SocialAPI:Lives:RequestAccepted");
    }

    public static void KeyRequestAccepted(int levelSet)
    {
        GA.API.Design.NewEvent("SocialAPI:UnlockKeys:RequesteAccepted:" + levelSet.ToString("D3"));
    }

    public static void UnlockKeyRequested(int levelSet)
    {
        GA.API.Design.NewEvent("SocialAPI:UnlockKeys:Requested:" + levelSet.ToString("D3"));
    }

    public static void LifeRequested()
    {
        GA.API.Design.NewEvent("SocialAPI:Lives:Requested");
    }

    public static void ServerError(string txt)
    {
        GA.API.Design.NewEvent("SocialAPI:Error:" + txt);
    }

    #endregion

    #region Error

    public static void LogError(string error)
    {
        GA.API.Design.NewEvent("Error:" + error);
    }

    public static void FBInvokeError(string error)
    {
        GA.API.Design.NewEvent("FB:InvokeError:" + error);
    }

    #endregion

    #region Invite To Download

    public static void InviteToDownload()
    {
        GA.API.Design.NewEvent("SocialAPI:InviteFriends");
    }

    #endregion

    #region Data Sync

    public static void RecienveLevelData(int dataAmountAbs)
    {
        // "D3" pads only up to three digits, so 5 gives "005" while 1234 stays "1234".
        GA.API.Design.NewEvent("DataSync:RecieveDataFromTheServer:" + dataAmountAbs.ToString("D3"));
    }

    public static void SendLevelData(int dataAmountAbs)
    {
        GA.API.Design.NewEvent("DataSync:SendDataToTheServer:" + dataAmountAbs.ToString("D3"));
    }

    public static void SyncScoresError(string text)
    {
        GA.API.Design.NewEvent("DataSync:Error:" + text);
    }

    #endregion

    /// <summary>
    /// Triggers by application start
    /// </summary>
    public static void GameStart(bool byNotification = false)
    {
        // byNotification only picks between the two fixed ids and adds nothing else.
        GA.API.Design.NewEvent(byNotification
                ? "GameStart:ByNotification"
                : "GameStart");
    }

    public static void BoosterUsed(string boosterName, int level)
    {
        GA.API.Design.NewEvent("Booster:Used:" + boosterName + ":Level:" + level.ToString("D3"));

        GA.API.Design.NewEvent("Level:" + level.ToString("D3") + ":Booster:Used:" + boosterName);
    }

    #region Social Networks

    public static void OnUniqueUserLoginToFacebook()
    {
        // Both login events share the FACEBOOK_KEY prefix, so they group under one category.
        GA.API.Design.NewEvent(FACEBOOK_KEY + "UniqueUsers");
    }

    public static void OnSuccessfulLoginToFacebook()
    {
        GA.API.Design.NewEvent(FACEBOOK_KEY + "SuccessfulLogins");
    }

    #endregion

    #region AdMob

    /// <summary>
    /// With the default empty error, nothing is appended. Otherwise the error follows a colon after
    /// the enum name, for example "AdMob:" + action + ":" + error.
    /// </summary>
    public static void AdMobAction(AdMobAction action, string error = "")
    {
        if (error != string.Empty)
            error = ":" + error;
        GA.API.Design.NewEvent("AdMob:" + action + error);
    }

    #endregion

    #region Promo event

    public static void OnPromoAction(Promo promo, PromoAction action)
    {
        // The action enum name comes first, then the promo's PromoName.
        GA.API.Design.NewEvent("Banners:" + action + ":" + promo.PromoName);
    }

    #endregion
}

public class GAUserID : MonoBehaviour
{
    /// <summary>
    /// Start runs GetID and hands the result to GA.SettingsGA.SetCustomUserID. This also refreshes
    /// the stored id whenever GetID stores one.
    /// </summary>
    void Start()
    {
        GA.SettingsGA.SetCustomUserID(GetID());
    }

    /// <summary>
    /// The device identifier is used if it is not empty; otherwise the graphics device id is used.
    /// A result of at least 5 characters is stored and returned. Anything shorter is replaced by
    /// the stored player id if that has at least 5 characters. Failing that, a new id is generated,
    /// hashed and stored.
    /// </summary>
    public string GetID()
    {
        string ID = String.Empty;
        // graphicsDeviceID is numeric, so a value such as 4318 gives "4318". At 4 characters that
        // falls below the length check.
        ID = SystemInfo.deviceUniqueIdentifier.ToString() == String.Empty ? SystemInfo.graphicsDeviceID.ToString() : SystemInfo.deviceUniqueIdentifier.ToString();

        if (ID.Length < 5)
        {
            if (PPManager.GetPlayerID().Length < 5)
            {
                // The seed mixes clock fields with device type, name and model. Only its hash is
                // stored, so later calls read it back from PPManager instead of generating a new
                // one.
                ID = DateTime.Now.DayOfWeek.ToString()
                    + DateTime.Now.Month.ToString()
                    + DateTime.Now.Millisecond.ToString()
                    + DateTime.Now.Second.ToString()
                    + DateTime.Now.Minute.ToString()
                    + SystemInfo.deviceType
                    + SystemInfo.deviceName
                    + SystemInfo.deviceModel;
                ID = SHA256Hash(ID);
                PPManager.SavePlayerID(ID);
            }
            else
            {
                ID = PPManager.GetPlayerID();
            }
        }
        else
        {
            PPManager.SavePlayerID(ID);
        }
        return ID;
    }
    /// <summary>
    /// The string is encoded as UTF-8, hashed with SHA-256, and each of the 32 bytes is written as
    /// two lowercase hex digits. The result is therefore 64 characters, which always passes the
    /// 5-character check in GetID.
    /// </summary>
    public static string SHA256Hash(string str)
    {
        UTF8Encoding ue = new UTF8Encoding();
        byte[] bytes = ue.GetBytes(str);
        SHA256Managed sha256 = new SHA256Managed();

        byte[] hashBytes = sha256.ComputeHash(bytes);
        string hash = string.Empty;

        foreach (byte x in hashBytes)
            hash += string.Format("{0:x2}", x);

        return hash;
    }
}
