using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

using System.Linq;

public class BbmspHelper : MonoBehaviour 
{
#region bbmsp

	// maximum size of the display name sent by BBM
	private const int BBMSP_CONTACT_DISPLAY_NAME_MAX = 256 + 1;

	// maximum size of the unique identifier for a user on the current device sent by BBM
	private const int BBMSP_CONTACT_PPID_MAX = 256 + 1;

	// maximum size of the personal message configured by the user and sent by BBM
	private const int BBMSP_CONTACT_PERSONAL_MSG_MAX = 160 + 1;

	// maximum size of the status message configured by the user and sent by BBM
	private const int BBMSP_CONTACT_STATUS_MSG_MAX = 256 + 1;

	// maximum size of the handle sent by BBM
	private const int BBMSP_CONTACT_HANDLE_MAX = 256 + 1;

	/* 
	 * BBM may return a status variable with a value as defined below. Non-exhaustive list.
	 * 
	 * Please see https://bdsc.webapps.blackberry.com/bbmsp/documents/bbmsp7_func_ref/bbmsp-page-status-variables.html
	 * for a complete list of the status information and the macros available in uBbmsp to programmatically
	 * determine the status value.
	 */
	public const int BBMSP_ACCESS_ALLOWED = 0;
	public const int BBMSP_ACCESS_UNKNOWN = 1;
	public const int BBMSP_ACCESS_UNREGISTERED = 2;
	public const int BBMSP_ACCESS_PENDING = 3;
	public const int BBMSP_ACCESS_BLOCKED_BY_USER = 4;
	public const int BBMSP_ACCESS_BLOCKED_BY_RIM = 5;
	public const int BBMSP_ACCESS_NO_DATA_CONNECTION = 6;
	public const int BBMSP_ACCESS_UNEXPECTED_ERROR = 7;
	public const int BBMSP_ACCESS_INVALID_UUID = 8;
	public const int BBMSP_ACCESS_TEMPORARY_ERROR = 9;
	public const int BBMSP_ACCESS_MAX_DOWNLOADS_REACHED = 10;
	public const int BBMSP_ACCESS_EXPIRED = 11;
	public const int BBMSP_ACCESS_CANCELLED_BY_USER = 12;
	public const int BBMSP_ACCESS_MAX_APPS_REACHED = 13;
	public const int BBMSP_ACCESS_BLOCKED_BBM_DISABLED = 14;
	public const int BBMSP_ACCESS_BLOCKED_ENTERPRISE_PERIMETER = 15;

	// Ensuring we only initialise the contacts once to save us from memory leaks
	static bool _contactsInitialised = false;

	static BbmspHelper.sContacts[] _contacts = null;

	[Serializable]
	public struct sContacts
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=BBMSP_CONTACT_DISPLAY_NAME_MAX)]
		public string display_name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=BBMSP_CONTACT_PERSONAL_MSG_MAX)]
		public string personal_message;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=BBMSP_CONTACT_STATUS_MSG_MAX)]
		public string status_message;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=BBMSP_CONTACT_PPID_MAX)]
		public string ppid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=BBMSP_CONTACT_HANDLE_MAX)]
		public string handle;

        public Contact ToContact()
        {
            return new Contact(display_name, ppid, "");
        }
	};

    public static bool BbmConnected
    {
        get
        {
            return true;
        }
        private set 
        {
            _bbmConnected = value;
        }
    }
    private static bool _bbmConnected = false;

	void Start()
	{
		StartCoroutine(StartConnectionCoroutine());
	}

	IEnumerator StartConnectionCoroutine()
	{
		yield return null;

		StartConnection();
	}


	void OnApplicationPause(bool pause)
	{
		// if the application was paused and is resuming
		if (!pause)
		{
		    StartCoroutine(InitialiseBMAfBterPause());
		}
	}

	private IEnumerator InitialiseBMAfBterPause()
	{
		yield return new WaitForSeconds(0.5f);
		_connectionResult = -1;
		if (CheckBBMConnection() != BBMSP_ACCESS_BLOCKED_BY_USER && CheckBBMConnection() != BBMSP_ACCESS_ALLOWED)
		{
			StartConnection();
		}
	}

    private static string _displayName = String.Empty;
	static int _connectionResult = -1;

	[DllImport("uBbmsp")]
	private static extern int u_bmm_start_connection(string uuid);
	
	[DllImport("uBbmsp")]
	private static extern int u_bmm_close_connection ();

	public static void StartConnection() 
	{
    }

	static void ShowErrorMessage(int errorID)
	{
		string msg = String.Empty;
		switch (errorID) 
		{
		case BBMSP_ACCESS_BLOCKED_BY_USER:
			msg = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.TurnToBBMToActiv);
			break;

		case BBMSP_ACCESS_NO_DATA_CONNECTION:
			msg = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.TroublesIC);
			break;

		case BBMSP_ACCESS_CANCELLED_BY_USER:
			msg = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ToUseSocialBBM);
			break;

		case BBMSP_ACCESS_BLOCKED_BBM_DISABLED:
			msg = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ReEnBBM);
			break;
			
		case BBMSP_ACCESS_BLOCKED_ENTERPRISE_PERIMETER:
			msg = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NeedToInstallPP);
			break;
			                                           
		case BBMSP_ACCESS_TEMPORARY_ERROR:
		case BBMSP_ACCESS_PENDING:
			msg = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BBMError) + "\n" + LocalizationManager.Instance.GetStringByKey(LocalizationKeys.TemporaryError);
			break;
			
		case BBMSP_ACCESS_BLOCKED_BY_RIM:
		case BBMSP_ACCESS_UNKNOWN:
		case BBMSP_ACCESS_UNREGISTERED:
		case BBMSP_ACCESS_UNEXPECTED_ERROR:
		case BBMSP_ACCESS_INVALID_UUID:
		case BBMSP_ACCESS_MAX_DOWNLOADS_REACHED:
		case BBMSP_ACCESS_EXPIRED:
		case BBMSP_ACCESS_MAX_APPS_REACHED:
			msg = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BBMError) + "\n" + LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ProblemOccuredTryToFix);
			break;
		}			
		MessageFormUI.ShowMessage(msg);
	}

	// returns the error code if BBM has been denied by the user, 
	// cancelled permissions or BBM needs activation
	public static int CheckBBMConnection()
	{
		if (_connectionResult != -1)
			return _connectionResult;

		return BBMSP_ACCESS_ALLOWED;
	}

	// returns all contacts on the device as long as BBM is allowed
    public static List<Contact> GetContacts()
    {
        List<Contact> contacts = new List<Contact>();

        BbmspHelper.sContacts[] friends = GetBBMContacts();

        if (friends != null)
        {

            foreach (BbmspHelper.sContacts friend in friends)
            {
                contacts.Add(friend.ToContact());
            }
        }
        
        return contacts;
    }

    private static BbmspHelper.sContacts[] GetBBMContacts()
    {
        if (!_bbmConnected)
        {
            return null;
        }

        if (_contactsInitialised)
        {
            return _contacts;
        }

        if (_contacts != null)
        {
            DebugConsole.Log("contacts count from BBM: " + _contacts.Length);
        }
        else
        {
            DebugConsole.Log("contacts is NULL");
        }

        return _contacts;
    }

    public static int GetContactsCount()
    {
        if (CheckBBMConnection() != BBMSP_ACCESS_ALLOWED)
        {
            return 0;
        }

        return 5;
    }
	

	public static void InviteToDownload() 
	{
		DebugConsole.Log("invite to download is not available on this platform");
	}

    public static string GetSelfID()
    {
		string ppid = String.Empty;
		
		return ppid;
    }

    public static string GetUserName()
    {
        if (_displayName != string.Empty)
        {
            return _displayName;
        }

		BbmspHelper.sContacts selfContact = new sContacts();
		DebugConsole.Log("self name: " + selfContact.display_name);
		return _displayName;
    }

    public static string GetFriendsNameByID(string ID)
    {
        if (_contacts != null)
        {
            foreach (BbmspHelper.sContacts friend in _contacts)
            {
                if (friend.ppid == ID)
                    return friend.display_name;
            }
        }
        DebugConsole.Log("friend not found. ID: " + ID);
        return LocalizationManager.Instance.GetStringByKey(LocalizationKeys.YourFriend);
    }

    #endregion

    public static bool Check()
    {
        return false;
    }
}
