/*
 * Runs a paged, four-per-page selection form over either friend contacts (for asking lives) or
 * inbox messages (for accepting them). OpenSocialWindow checks login and connectivity first, then
 * OpenSocialWindowReal sets the request type, builds one SocialListItem per contact or message,
 * and shows the form. Paging state (_currentPage and the cached page count) decides which list
 * items are drawn into the four fixed slots. Selection is stored on each SocialListItem rather
 * than on the slot toggles, so it survives paging. DoSocialAction sends the selection, and hiding
 * the form calls Reset, which clears the list and paging for the next opening.
 */
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using System;
using System.Collections;
using System.Collections.Generic;

public class SocialFormUI : FormUI
{
    /// <summary>
    /// Fixed slot count; the name, item and toggle arrays are sized by it and every page index is
    /// computed as page times this value.
    /// </summary>
    private const int ItemsOnPage = 4;

    /// <summary>
    /// Zero-based page index; the label shows it plus one.
    /// </summary>
    private int _currentPage;

    [SerializeField]
    private Text _tagSocForm;

    [SerializeField]
    private Text _inviteFriends;

    private Button _btnAsk;
    private Button _btnInvite;
    private Image _backgroundMask;
    private GameObject _bbmIcon;
    private GameObject _fbIcon;
    private Text _headerCaption;
    private Text _sendText;
    private Text _currPage;
    private Text _totalPages;
    private Toggle _allContactsToggle;

    /// <summary>
    /// Filled once by the Contacts getter; Reset does not clear it, so later openings reuse the
    /// same list.
    /// </summary>
    private List<Contact> _friends;

    /// <summary>
    /// Holds every item across all pages, in source order; it is only emptied by Reset on hide.
    /// </summary>
    private List<SocialListItem> _socialListItems = new List<SocialListItem>();
    /// <summary>
    /// Page controls and the select-all toggle, collected during child init so OnNoItems can hide
    /// them and Reset can show them again.
    /// </summary>
    private readonly List<GameObject> _hidableObjects = new List<GameObject>();

    /// <summary>
    /// -1 marks the count as not yet computed; Reset sets it back so the next request type is
    /// counted afresh.
    /// </summary>
    private int _numberOfPages = -1;

    private readonly Text[] _contactsNames = new Text[ItemsOnPage];
    private readonly GameObject[] _contactsItems = new GameObject[ItemsOnPage];
    private readonly Toggle[] _toggles = new Toggle[ItemsOnPage];

    private RequestType _currRequestType;

    /// <summary>
    /// Lazily fetches friends from SocialFeaturesHelper on first access and returns the cached list
    /// afterwards.
    /// </summary>
    public List<Contact> Contacts
    {
        get
        {
            if (_friends == null)
            {
                _friends = SocialFeaturesHelper.GetFriends();
            }
            return _friends;
        }
    }

    /// <summary>
    /// Read on each access, so deletions made through ContactManager show up the next time items
    /// are built.
    /// </summary>
    private List<Message> Messages
    {
        get { return ContactManager.InboxMessages; }
    }

    /// <summary>
    /// Computed once per opening from the current request type, so _currRequestType must be set
    /// before first use.
    /// </summary>
    private int NumberOfPages
    {
        get
        {
            if (_numberOfPages == -1)
            {
                if (_currRequestType == RequestType.Lives)
                {
                    // Ceiling division, e.g. 9 contacts give ceil(9 / 4) = 3 pages.
                    _numberOfPages = (int)Mathf.Ceil((float)Contacts.Count / ItemsOnPage);
                }
                else if (_currRequestType == RequestType.Inbox)
                {
                    _numberOfPages = (int)Mathf.Ceil((float)Messages.Count / ItemsOnPage);
                }
                // An empty list gives 0 pages and an unknown type leaves -1; both are raised to 1
                // so the total label never shows 0.
                _numberOfPages = Mathf.Max(_numberOfPages, 1);
            }
            return _numberOfPages;
        }
    }

    #region InitChildren

    /// <summary>
    /// Child objects the base form looks up; the numbered FriendName and FriendItem entries cover
    /// the four slots.
    /// </summary>
    private readonly string[] _childrenNames =
    {
        "SocialPanel", "btnAsk", "btnInvite", "BackgroundMask", "BBMicon", "FBicon", "HeaderCaption", "AskText", "AllContactsToggle"
        ,"FriendName[4]", "FriendItem[4]", "ButtonNext", "ButtonPrevious", "CurrentPage", "TotalPages", "Slash", "btnClose"
    };

    protected override string[] ChildrenNames
    {
        get
        {
            return _childrenNames;
        }
    }

    /// <summary>
    /// Run once per found child to cache its components; each handler gets the form and the child
    /// object.
    /// </summary>
    private readonly Dictionary<string, FrameAction<SocialFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<SocialFormUI>>
    {
        {
            "SocialPanel",
            (form, child) =>
            {
                form.Panel = child;
            }
        },
        {
            "btnInvite", 
            (form, child) =>
            {
                form._btnInvite = child.GetComponent<Button>();
            }
        },
        {
            "btnAsk", 
            (form, child) =>
            {
                form._btnAsk = child.GetComponent<Button>();
            }
        },
        {
            "AskText", (form, child) =>
            {
                form._sendText = child.GetComponent<Text>();
            }
        },
        {
            "BBMicon", (form, child) =>
            {
                form._bbmIcon = child;
            } 
        },
        {
            "FBicon", (form, child) =>
            {
                form._fbIcon = child;
            }
        },
        {
            "HeaderCaption", (form, child) =>
            {
                form._headerCaption = child.GetComponent<Text>();
            }
        },
        {
            "BackgroundMask",(form, child) =>
            {
                form._backgroundMask = child.GetComponent<Image>();
                // Hidden at init and only shown while the form is visible, see
                // OnShowAnimationStart and OnHideAnimationFinish.
                form._backgroundMask.gameObject.SetActive(false);
            }
        },
        {
            "FriendName", (form, child) =>
            {
                var text = child.GetComponent<Text>();
                // The number in the child's name, minus one, is its 0-based slot, so the names
                // must carry numbers 1 to ItemsOnPage or the write goes out of range.
                var index = FrameUI.GetNum(text.name).Value - 1;
                form._contactsNames[index] = text;
            }
        },
        {
            "FriendItem", (form, child) =>
            {
                var toggle = child.GetComponent<Toggle>();
                // Item and toggle share one slot index, so _contactsItems[i] and _toggles[i]
                // always refer to the same row.
                var index = FrameUI.GetNum(toggle.name).Value - 1;
                form._contactsItems[index] = child;
                form._toggles[index] = toggle;
            }
        },
        {
            "CurrentPage", (form, child) =>
            {
                form._currPage = child.GetComponent<Text>();
                form._hidableObjects.Add(child);
            }
        },
        {
            "Slash", (form, child) =>
            {
                form._hidableObjects.Add(child);
            }
        },
        {
            "TotalPages", (form, child) =>
            {
                form._totalPages = child.GetComponent<Text>();
                form._hidableObjects.Add(child);
            }
        },
        {
            "AllContactsToggle", (form, child) =>
            {
                form._allContactsToggle = child.GetComponent<Toggle>();
                form._hidableObjects.Add(child);
            }
        },
        {
            "ButtonNext", (form, child) =>
            {
                form._hidableObjects.Add(child);
            }
        },
        {
            "ButtonPrevious", (form, child) =>
            {
                form._hidableObjects.Add(child);
            }
        }
    };

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return _childrenEventInitDict.ConvertFDType(); }
    }

    /// <summary>
    /// Click and value-change handlers; the comma-separated key lists two children that both close
    /// the form through OnBackButton.
    /// </summary>
    private readonly Dictionary<string, FrameAction<SocialFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<SocialFormUI>>
    {
        {
            "BackgroundMask,btnClose",
            (form, child) =>
            {
                form.OnBackButton();
            }
        },
        {
            "btnAsk",
            (form, child) =>
            {
                form.DoSocialAction();
            }
        },
        {
            "btnInvite",
            (form, child) =>
            {
                form.InviteFriends();
            }
        },
        {
            "AllContactsToggle",
            (form, child) =>
            {
                form.OnAllItemsTogglePressed(child.GetComponent<Toggle>().isOn);
            }
        },
        {
            "FriendItem",
            (form, child) =>
            {
                var toggle = child.GetComponent<Toggle>();
                // Converts a slot to a list index, e.g. page 1 and FriendItem3 give 1 * 4 + 3 - 1
                // = 6.
                var index = form._currentPage * ItemsOnPage + FrameUI.GetNum(toggle.name).Value - 1;
                // Slots past the end of the list on the last page are ignored.
                if (index < form._socialListItems.Count)
                {
                    form.OnContactSelected(index, toggle.isOn, toggle);
                }
            }
        },
        {
            "ButtonNext",
            (form, child) =>
            {
                form.OnNextPressed();
            }
        },
        {
            "ButtonPrevious",
            (form, child) =>
            {
                form.OnPreviousPressed();
            }
        }
    };

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return _childrenEventDict.ConvertFDType(); }
    }

    /// <summary>
    /// Runs InitPanel once every child has been cached.
    /// </summary>
    protected override void OnAllChildrenInitialized()
    {
        InitPanel(null, true);
    }

    #endregion

    public override void OnShow()
    {
        _tagSocForm.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Friends);
        _inviteFriends.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ShareWithFriends);

        base.OnShow();
    }

    /// <summary>
    /// Appends to _socialListItems without clearing it, so it depends on Reset having run since the
    /// last opening.
    /// </summary>
    private void InitSocialItems()
    {
        if (_currRequestType == RequestType.Lives)
        {
            foreach (var contact in Contacts)
            {
                _socialListItems.Add(new SocialListItem(_currRequestType, contact));
            }
        }
        else if (_currRequestType == RequestType.Inbox)
        {
            foreach (var message in Messages)
            {
                _socialListItems.Add(new SocialListItem(_currRequestType, message));
            }
        }
        else
        {
            Debug.LogError("wrong request type");
        }

        // Reads NumberOfPages only after the list is filled; a None type logs an error and still
        // shows one page.
        _totalPages.text = NumberOfPages.ToString();
        UpdateItemsOnPage();
        // With nothing to show, the paging controls and select-all toggle are hidden until Reset.
        if (_socialListItems.Count == 0)
        {
            OnNoItems();
        }
    }

    private GuiManager _gm;

    private GuiManager gm
    {
        get
        {
            // Caches the GuiManager singleton on first use.
            return _gm ?? (_gm = GuiManager.Instance);
        }
    }

    public override void Close()
    {
        // When the form was opened from the map, the lives and gold display, the menu opener and
        // the promo opener are shown again in that order after hiding; for other back forms
        // nothing extra runs.
        Hide(BackForm is MapForm ? new Action(() =>
        {
            gm.ShowLivesAndGold(() =>
            {
                gm.GuiMenuOpener.Show(() =>
                {
                    gm.PromoOpenerForm.Show();
                });
            });
        }) : null);
    }

    protected override void OnShowAnimationStart()
    {
        // Gold clicks stay disabled from show start until the hide animation has fully finished.
        gm.GuiGoldForm.EnableClick(false);
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }

    protected override IEnumerator OnHideAnimationFinish()
    {
        _backgroundMask.gameObject.SetActive(false);
        // Waits for the base hide sequence before re-enabling gold clicks.
        yield return StartCoroutine(base.OnHideAnimationFinish());
        gm.GuiGoldForm.EnableClick(true);
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();
        // Action buttons are enabled only once the show animation ends and are disabled again when
        // hiding starts, so they cannot be pressed mid-transition.
        _btnAsk.interactable = true;
        _btnInvite.interactable = true;
    }

    protected override void OnHideAnimationStart()
    {
        base.OnHideAnimationStart();
        _btnAsk.interactable = false;
        _btnInvite.interactable = false;
    }

    public override void SetFocus(bool focus)
    {
        base.SetFocus(focus);

        if (focus)
        {
            // Regaining focus re-enables the buttons; losing focus leaves their state to the base
            // class.
            _btnAsk.interactable = true;
            _btnInvite.interactable = true;
        }
    }

    public void ProcessShareOnFB()
    {
        var result = FacebookAPI.ExtraLivesForPostAvailable();
        gm.ShareOnFbForm.TryShow();
    }

    public void OpenSocialWindow(RequestType requestType, Frame callerForm, bool firstCall = false)
    {
        // Before friends are collected, and unless this is the first call, login runs first and
        // its callback opens the window with the request type it passes back, skipping the
        // connection check.
        if (!FacebookAPI.FriendsCollected && !firstCall)
        {
            FacebookAPI.Login((rt) => OpenSocialWindowReal(rt, callerForm), requestType);
        }
        else
        {
            // The caller is set as the loading form's back form before it is shown.
            gm.GuiLoadingForm.BackForm = callerForm;
            gm.GuiLoadingForm.Show(() =>
            {
                // On success the loading form hides and the window opens; on failure it hides and
                // a connection-check message is shown over the caller.
                SocialAPIHelper.CheckInternetConnection(() =>
                {
                    gm.GuiLoadingForm.Hide(() =>
                    {
                        OpenSocialWindowReal(requestType, callerForm);
                    });
                }, () =>
                {
                    gm.GuiLoadingForm.Hide(() =>
                    {
                        MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.CheckIC), callerForm);
                    });
                });
            });
        }
    }

    private void OpenSocialWindowReal(RequestType requestType, Frame callerForm)
    {
        // Opening while already active would append a second copy of every item, because the list
        // is only cleared on hide; a None request type opens nothing.
        if (IsActive || requestType == RequestType.None)
        {
            return;
        }
        
        SetActionButton(requestType);
        SetInviteButton();

        // With no friends outside Inbox mode, an invite prompt is shown, but the window still
        // continues to open afterwards.
        if (SocialFeaturesHelper.GetFriendsCount() <= 0 && requestType != RequestType.Inbox)
        {
            MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NoFriendsTellAbout) + "Candy Slash Cola" + LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ViaFB),
                LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ViaFB),
                () => InviteFriends(),
                string.Empty, null, callerForm);
        }

        SetWindowLabel(requestType);
        // Must be set before InitSocialItems, which branches on it and computes the page count
        // from it.
        _currRequestType = requestType;
        InitSocialItems();
        BackForm = callerForm;

        // Inbox opening hides the promo opener, menu opener and lives and gold display in sequence
        // before showing; Lives opening only hides lives and gold and then shows the form through
        // GuiManager.
        if (_currRequestType == RequestType.Inbox)
        {
            gm.PromoOpenerForm.Hide(() =>
            {
                gm.GuiMenuOpener.Hide(() =>
                {
                    gm.HideLivesAndGold(() =>
                    {
                        Show();
                    });
                });
            });
        }
        else if (_currRequestType == RequestType.Lives)
        {
            GuiManager.Instance.HideLivesAndGold(() =>
            {
                GuiManager.Instance.GuiSocialForm.Show();
            });
        }
    }

    private void SetActionButton(RequestType type)
    {
        // Only Lives and Inbox set the button text; other types leave the previous text.
        switch (type)
        {
            case RequestType.Lives:
				_sendText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Ask);
                break;
            
            case RequestType.Inbox:
                _sendText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Accept);
                break;
        }
    }

    private void SetInviteButton()
    {
        // Always shows the FBicon and hides the BBMicon.
        _bbmIcon.SetActive(false);
        _fbIcon.SetActive(true);
    }

    private void SetWindowLabel(RequestType type)
    {
        switch (type)
        {
            case RequestType.Inbox:
                _headerCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.InboxMessages);
                break;
            
            case RequestType.Lives:
                _headerCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.AskFriends) + "\n" + LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ForLives);
                break;
        }
    }

    public void InviteFriends()
    {
       FacebookAPI.Post();
       GAMessageManager.InviteToDownload();
    }

    public void DoSocialAction()
    {
        // Collects selections from all pages, not only the visible one.
        var chosenContacts = new List<SocialListItem>();
        foreach (var contact in _socialListItems)
        {
            if (contact.IsSelected)
            {
                chosenContacts.Add(contact);
            }
        }

        // Nothing happens when no item is selected.
        if (chosenContacts.Count == 0) return;

        switch (_currRequestType)
        {
            case RequestType.Lives:
            {
                var contacts = new List<Contact>();
                foreach (var item in chosenContacts)
                {
                    // In Lives mode every item was built from a Contact, so the cast matches.
                    contacts.Add(item.SocialItem as Contact);
                }
                // The form and the buy-lives form hide and then a success message appears; both
                // its button and its second action go to the map.
                Hide(() =>
                {
                    gm.GuiBuyLivesForm.Hide(() =>
                    {
                        Action act = gm.ShowMap;
                        MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.RequestsSentSuccess),
                            LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Ok),
                            () => gm.ShowMap(),
                            string.Empty, act, null);
                    });
                });
                // Called right after Hide starts, not inside its callback.
                RequestManager.SendRequest(contacts, _currRequestType);
            }
                break;

            case RequestType.Inbox:

                var acceptedInbox = new List<Message>();
                
                foreach (var item in chosenContacts)
                {
                    // In Inbox mode every item wraps a Message.
                    acceptedInbox.Add(item.SocialItem as Message);
                }
                Hide(() =>
                {
                    gm.GuiBuyLivesForm.Hide(() =>
                    {
                        Action actAccept = gm.ShowMap;
                        MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.RequestsAcceptSuccess),
                            LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Ok),
                            () => gm.ShowMap(),
                             string.Empty, actAccept, null);
                    });
                });
                RequestManager.AcceptInbox(acceptedInbox);
                // Accepted messages are removed from ContactManager's inbox, so the next Inbox
                // opening rebuilds from the remaining ones.
                ContactManager.DeleteInboxMessages(acceptedInbox);
                break;

            case RequestType.None:
                Debug.LogError("something is very wrong!");
                break;
        }
    }

    /// <summary>
    /// Stores the selection on the list item so it survives paging; the toggle is set to match.
    /// </summary>
    private void OnContactSelected(int contactIndex, bool state, Toggle toggle)
    {
        toggle.isOn = state;
        _socialListItems[contactIndex].IsSelected = state;
    }

    private void OnAllItemsTogglePressed(bool state)
    {
        // Selects or clears every item on every page, not only the visible ones.
        foreach (var request in _socialListItems)
        {
            request.IsSelected = state;
        }

        // All four slot toggles are set, including slots hidden on a short last page.
        foreach (var t in _toggles)
        {
            t.isOn = state;
        }
    }

    private void OnNextPressed()
    {
        // Stops on the last page, e.g. with 3 pages at index 2.
        if (_currentPage == NumberOfPages - 1)
        {
            return;
        }

        _currentPage++;
        _currPage.text = (_currentPage + 1).ToString();
        UpdateItemsOnPage();
    }

    private void OnPreviousPressed()
    {
        // Stops on the first page.
        if (_currentPage == 0)
        {
            return;
        }

        _currentPage--;
        _currPage.text = (_currentPage + 1).ToString();
        UpdateItemsOnPage();
    }

    /// <summary>
    /// Copies up to four items, starting at page times four, into the slots and restores each
    /// slot's toggle from the stored selection.
    /// </summary>
    private void UpdateItemsOnPage()
    {
        var index = _currentPage * ItemsOnPage;
        var contactIndex = 0;

        if (_currRequestType == RequestType.Lives)
        {
            for (; index < _socialListItems.Count && contactIndex < ItemsOnPage; index++, contactIndex++)
            {
                _contactsNames[contactIndex].text = _socialListItems[index].Name;
                OnContactSelected(index, _socialListItems[index].IsSelected, _toggles[contactIndex]);
            }
        }
        else if (_currRequestType == RequestType.Inbox)
        {
            for (; index < _socialListItems.Count && contactIndex < ItemsOnPage; index++, contactIndex++)
            {
                _contactsNames[contactIndex].text = _socialListItems[index].Name;
                var msg = (_socialListItems[index].SocialItem as Message).Msg;
				// Inbox rows get a second line that depends on whether the message text equals the
				// lives answer or the lives request value from LivesRequest.
				if (msg == LivesRequest.livesAnswer)
				{
					_contactsNames[contactIndex].text += "\n" + LocalizationManager.Instance.GetStringByKey(LocalizationKeys.SentYouLife);
				}
				else if (msg == LivesRequest.livesRequest)
				{
					_contactsNames[contactIndex].text += "\n" + LocalizationManager.Instance.GetStringByKey(LocalizationKeys.AsksYouForLife);
				}
                
                OnContactSelected(index, _socialListItems[index].IsSelected, _toggles[contactIndex]);
            }
        }
       
        // All slots are re-enabled first, then the unused trailing ones are hidden, so going back
        // from a short page restores them.
        ActivateAllItems();

        // E.g. 9 items on page 2 (index 2): min(9 - 8, 4) = 1 item, so the last 3 slots are
        // hidden; an empty list gives 0 and hides all 4.
        var itemsOnPage = Mathf.Min(_socialListItems.Count - _currentPage * ItemsOnPage, ItemsOnPage);
        if (itemsOnPage < ItemsOnPage)
        {
            DeactivateContactItems(ItemsOnPage - itemsOnPage);
        }
    }

    private void ActivateAllItems()
    {
        foreach (var t in _contactsItems)
        {
            if (t != null)
            {
                t.SetActive(true);
            }
        }
    }

    private void DeactivateContactItems(int numberToDeactivate)
    {
        // Counts above the slot count are ignored entirely rather than clamped.
        if (numberToDeactivate > ItemsOnPage) { return; }

        for (int i = 0; i < numberToDeactivate; ++i)
        {
            // Hides from the last slot backwards, so the filled slots stay at the top.
            if (_contactsItems[ItemsOnPage - 1 - i] != null)
            {
                _contactsItems[ItemsOnPage - 1 - i].SetActive(false);
            }
        }
    }

    private void OnNoItems()
    {
        foreach (var obj in _hidableObjects)
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the form to a clean state for the next opening: list cleared, page count marked
    /// uncomputed, first page, select-all off and page controls visible.
    /// </summary>
    private void Reset()
    {
        _socialListItems.Clear();
        _numberOfPages = -1;
        _currentPage = 0;
        _currPage.text = (_currentPage + 1).ToString();
        _allContactsToggle.isOn = false;
        foreach (var obj in _hidableObjects)
        {
            obj.SetActive(true);
        }
    }

    public override void OnHide()
    {
        // Runs Reset before the base hide handling.
        Reset();
        base.OnHide();
    }
}

/// <summary>
/// Wraps one contact or message together with its selection flag and the request type that decides
/// how it is read.
/// </summary>
public class SocialListItem
{
    public ISocialItem SocialItem;
    public bool IsSelected;
    public RequestType Type = RequestType.None;

    public SocialListItem(RequestType type, ISocialItem socialItem)
    {
        Type = type;
        SocialItem = socialItem;
    }

    /// <summary>
    /// Casts SocialItem by Type: Message for Inbox, Contact for Lives, otherwise an empty string.
    /// </summary>
    public string Name
    {
        get
        {
            if (Type == RequestType.Inbox)
            {
                return (SocialItem as Message).Name;
            }

            return Type == RequestType.Lives ? (SocialItem as Contact).Name : string.Empty;
        }
    }
}
