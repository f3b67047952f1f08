using System.Collections.Generic;
using UnityEngine;

public class SocialFeaturesHelper : MonoBehaviour
{
    [SerializeField]
    private TestSocial testSocial;
    [SerializeField]
    private TestUserID testUser;
    private const string uniqueUserIdKey = "uniqueID";
    static Contact[] testContacts = new Contact[]{new Contact("test user 1","user1","http://placeimg.com/300/300/animals", string.Empty),
                                                  new Contact("test user 2","user2","http://placeimg.com/300/300/animals", string.Empty)};
    private static string _uniqueUserID = string.Empty;
    private static string _socialUserId = string.Empty;

    static SocialFeaturesHelper Instance;

    private void Awake()
    {
    }

    private void Start()
    {
        if (!string.IsNullOrEmpty(UniqueUserID))
        {
            SyncScoresManager.I.SetUniqueUserId(UniqueUserID);
        }
        else
        {
            MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PleaseTurnOption), string.Empty);
        }
    }

    public static string UniqueUserID
    {
        get
        {
            if (_uniqueUserID == string.Empty)
            {
                string savedId = PlayerPrefs.GetString(uniqueUserIdKey, string.Empty);
                if (savedId != string.Empty)
                {
                    _uniqueUserID = savedId;
                    return _uniqueUserID;
                }
                string deviceId = SystemInfo.deviceUniqueIdentifier;
                if (!string.IsNullOrEmpty(deviceId))
                {
                    string prefix = "BB10";
#if UNITY_WP_8_1 
#if UNITY_WP10 || UNITY_WINRT_10
                    prefix = "W10";
#else
                    prefix = "WP8";
#endif
#elif UNITY_BLACKBERRY
                    prefix = "BB10";
#elif UNITY_IOS
                    prefix = "IOS";
#elif UNITY_ANDROID
                    prefix = "Android";
#endif
                    _uniqueUserID = prefix + deviceId;
                    PlayerPrefs.SetString(uniqueUserIdKey, _uniqueUserID);
                    PPManager.Save();
                }
            }
            return _uniqueUserID;
        }
    }

    public static string SocialUserId
    {
        get 
        {
            if (_socialUserId!= string.Empty)
            {
                return _socialUserId;
            }
            _socialUserId = FacebookAPI.SelfId;
            return _socialUserId;
        }
    }

    public static Contact SelfSocilaData
    {
        get
        {
            return new Contact(FacebookAPI.SelfData.UserName, SocialUserId, FacebookAPI.SelfData.ImageUrl, string.Empty);
        }
    }

    public static List<Contact> GetFriends()
    {
        return FacebookAPI.GetInstalledFriends();
    }

    public static string GetFriendsName(string ID)
    {
        return FacebookAPI.GetFriendsNameByID(ID);
    }

    public static int GetFriendsCount()
    {
        return  FacebookAPI.GetInstalledFriends().Count;
    }
}
