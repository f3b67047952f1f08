/*
 * Runs the buy-lives popup: tables keyed by child name bind children to fields and route their
 * clicks, and OnShow lays out the buttons from the current life count. Buying spends coins through
 * CoinsManager and, on success, refills lives and closes the form. The popup also closes itself
 * when the lives counter reports any life. The notifications toggle is saved as a persistent
 * preference, and the pause and quit handlers check it to schedule or cancel the max-lives
 * notification.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyLivesFormUI : FormUI, ILivesGoldPanel
{
    /// <summary>
    /// Preference key behind NotificationButtonChecked; the getter defaults to true, so
    /// notifications count as enabled before the toggle is ever used.
    /// </summary>
    private const string NOTIFICATIONS_ENABLED_KEY = "notifications_enabled";

    [SerializeField]
    GameObject btnAskFriendsBBM;
    [SerializeField]
    GameObject btnAskFriendsFB;


    [SerializeField]

    Text _tagBuyLives;
    [SerializeField]
    Text _labelBuyLives;
    [SerializeField]
    Text _nextLivesIn;
    [SerializeField]
    Text _buyNow;
    [SerializeField]
    Text _askFriends;

    Text _buyLivesPrice;


    [SerializeField]

    Toggle _tglNotiffier;

    [SerializeField]
    Button _btnBuyLives;

    [SerializeField]
    Button _btnAskLives;

    int _updateLivesCounterOnInit = -1;
    Text LivesTimer;
    string _updateLivesTimerOnInit = null;

    [SerializeField]
    Image _backgroundMask;

    public static bool NotificationButtonChecked
    {
        get
        {
            return PPManager.GetBool(NOTIFICATIONS_ENABLED_KEY , true);
        }
        set
        {
            PPManager.SetBool(NOTIFICATIONS_ENABLED_KEY, value);
        }
    }

    private readonly string[] _childrenNames = { "btnBuyLives",
		"BuyLivesPrice",
		"BuyLivesPanel",

		"btnAskLives",
		"tglNotiffier",

        "BackgroundMask",

		"NextLiveTimer",
		"btnClose",

		"FBicon",
		"BBMicon"
    };
    protected override string[] ChildrenNames
    {
        get { return _childrenNames; }
    }

    /// <summary>
    /// Init handlers keyed by child name; each stores its child in a field or sets its starting
    /// state, e.g. the toggle is synced from the stored preference and the price label shows
    /// Defines.PriceMaxLives.
    /// </summary>
    private readonly Dictionary<string, FrameAction<BuyLivesFormUI>> _childrenEventInitDict =
        new Dictionary<string, FrameAction<BuyLivesFormUI>>{
        {"BuyLivesPanel",   (form, child) =>
                {
                    form.Panel = child;
                }
        },
        {"btnAskLives",   (form, child) =>
                {
					form._btnAskLives = child.GetComponent<Button>();
                }
        },
        {"btnBuyLives",   (form, child) =>
                {
                    form._btnBuyLives = child.GetComponent<Button>();
                }
        },
		{"tglNotiffier",   (form, child) =>
				{
					form._tglNotiffier = child.GetComponent<Toggle>();
					form.UpdateNotificationButton(NotificationButtonChecked);
				}
		},

        {"BuyLivesPrice",   (form, child) =>
                {
                    form._buyLivesPrice = child.GetComponent<Text>();
                    form._buyLivesPrice.text = Defines.PriceMaxLives.ToString();
                }
        },
         {"BackgroundMask",   (form, child) =>
                {
                    form._backgroundMask = child.GetComponent<Image>();
                    // The mask stays hidden until OnShowAnimationStart turns it on.
                    form._backgroundMask.gameObject.SetActive(false);
                }
        },

		{"NextLiveTimer",   (form, child) =>
				{
					form.LivesTimer = child.GetComponent<Text>();
					// UpdateLivesTimer can arrive before this child is bound; the buffered text is
					// applied once here and then cleared.
					if(form._updateLivesTimerOnInit != null)
					{
						form.UpdateLivesTimer(form._updateLivesTimerOnInit);
						form._updateLivesTimerOnInit = null;
					}
				}
		},
        {   "FBicon",   (form, child) =>
		        {
					child.SetActive(true);
		        }
		},
		{   "BBMicon",   (form, child) =>
				{
					child.SetActive(false);
				}
		}
    };
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return ConvertFDType(_childrenEventInitDict); }
    }

    private readonly Dictionary<string, FrameAction<BuyLivesFormUI>> _childrenEventDict =
		new Dictionary<string, FrameAction<BuyLivesFormUI>>{
		{   "BackgroundMask,btnClose",   (form, child) =>
                {
                    // The comma-joined key pairs the background mask with the close button, so
                    // both run the Back action.
                    form.OnBackButton();
                }
            },
		{   "btnBuyLives",   (form, child) =>
                {
					form.Buy();
                }
            },
            {   "btnAskLives",   (form, child) =>
                {
					form.AskFriendsPressed ();
                }
            },
		{   "tglNotiffier",   (form, child) =>
				{
					// Writes the toggle state straight to the stored preference, so the choice
					// persists.
					NotificationButtonChecked = form._tglNotiffier.isOn;
				}
            }
    };
    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return ConvertFDType(_childrenEventDict); }
    }

    protected override void OnAllChildrenInitialized()
    {
		InitPanel(null , true);
    }

    public override void OnShow()
    {
		_tagBuyLives.text = LocalizationManager.Instance.GetStringByKey (LocalizationKeys.BuyLives);
		// The "no lives" line appears only at exactly zero lives; otherwise it is blanked.
		if(LivesCounter.CurrLives == 0)
			_labelBuyLives.text = LocalizationManager.Instance.GetStringByKey (LocalizationKeys.YouHaveNoLives);
		else
			_labelBuyLives.text = string.Empty;
		_nextLivesIn.text = LocalizationManager.Instance.GetStringByKey (LocalizationKeys.NextLifeIn);
		_buyNow.text = LocalizationManager.Instance.GetStringByKey (LocalizationKeys.BuyNow);
		_askFriends.text = LocalizationManager.Instance.GetStringByKey (LocalizationKeys.AskFriends1);

		RectTransform rt = _btnAskLives.gameObject.GetComponent<RectTransform>();
		// With lives left, Buy is hidden and Ask is centred at the bottom, 75 units up. At zero
		// lives, Buy is shown and Ask moves to the bottom-right anchor, 140 units in from the
		// edge.
		if(LivesCounter.CurrLives > 0)
		{
			_btnBuyLives.gameObject.SetActive(false);
			rt.anchoredPosition = new Vector2(0f, 75f);
			rt.anchorMin = new Vector2(0.5f, 0f);
			rt.anchorMax = new Vector2(0.5f, 0f);
		}
		else
		{
			_btnBuyLives.gameObject.SetActive(true);
			rt.anchoredPosition = new Vector2(-140f, 75f);
			rt.anchorMin = new Vector2(1f, 0f);
			rt.anchorMax = new Vector2(1f, 0f);
		}
    }

    public override void OnHide()
    {
    }

    /// <summary>
    /// On quit, a max-lives notification is scheduled only when lives are below max and the toggle
    /// is on; otherwise any pending one is cancelled.
    /// </summary>
    void OnApplicationQuit()
    {
        //notification armor
        if (LivesCounter.CurrLives < LivesCounter.MaxLives)
        {
            if (_tglNotiffier.isOn) NotificationsController.EnableMaxLivesNotification();
            else NotificationsController.DisableMaxLivesNotification();
        }
        else
        {
            NotificationsController.DisableMaxLivesNotification();
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus == true)
        {
            //notification armor
            if (LivesCounter.CurrLives < LivesCounter.MaxLives)
            {
                if (_tglNotiffier.isOn) NotificationsController.EnableMaxLivesNotification();
                else NotificationsController.DisableMaxLivesNotification();
            }
            else
            {
                NotificationsController.DisableMaxLivesNotification();
            }
        }
        else
        {
            // On resume the notification is always cancelled; the next pause decides again.
            NotificationsController.DisableMaxLivesNotification();
        }
    }

    public void UpdateView(bool zeroLives)
    {
    }

    void Buy()
    {
        string product = CoinProducts.MaxLives.ToString();

        // The success callback refills lives, logs the spend against the last opened level and
        // closes the form.
        CoinsManager.TrySpend(product , Defines.PriceMaxLives , this , ()=> 
        {
        	LivesCounter.SetMaxLives();
            GAMessageManager.OnCoinsSpend (product, LevelsController.LastOpenedLevel);
        	Close();
        } , null);

        // The button is locked right after the request so repeated taps cannot start another
        // spend; OnShowAnimationFinish and SetFocus(true) unlock it.
        _btnBuyLives.interactable = false;
    }

	void AskFriendsPressed()
	{
		GuiManager.Instance.GuiSocialForm.OpenSocialWindow (RequestType.Lives, this, false);
	}

    private void UpdateNotificationButton(bool state)
    {
        _tglNotiffier.isOn = state;
    }
    
    public override void Close()
    {
        // Returns early when already inactive, so the hide and its follow-ups do not run twice.
        if (!IsActive) return;
        var gm = GuiManager.Instance;

        // Hiding chains further only when the form behind is the map: first the lives and gold
        // bar, then the menu opener, then the promo opener, each shown from the previous one's
        // completion callback.
        Hide(BackForm is MapForm ? () =>
        {
			gm.ShowLivesAndGold(()=>
			{
				gm.GuiMenuOpener.Show(()=>
				{
					gm.PromoOpenerForm.Show ();
				});
			});
        } : (System.Action)null);
    }
    protected override void OnShowAnimationStart()
    {
        // Gold panel clicks stay blocked while the popup is up; OnHideAnimationFinish restores
        // them only after the base hide coroutine completes.
        GuiManager.Instance.GuiGoldForm.EnableClick(false);

        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }
    protected override IEnumerator OnHideAnimationFinish()
    {
        _backgroundMask.gameObject.SetActive(false);
        yield return StartCoroutine(base.OnHideAnimationFinish());
        GuiManager.Instance.GuiGoldForm.EnableClick(true);
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();
        _btnBuyLives.interactable = true;
    }
    protected override void OnHideAnimationStart()
    {
        base.OnHideAnimationStart();
        _btnBuyLives.interactable = false;
    }

    // ILIVES GOLD PANEL IMPLEMENTATION
    public void ShowTimer(bool show)
    {

    }

    /// <summary>
    /// Called through ILivesGoldPanel; as soon as the counter reports at least one life, the popup
    /// closes itself.
    /// </summary>
    public void UpdateLivesCounter(int lives)
    {
        if (lives > 0)
            Close();
    }

    public void UpdateLivesTimer(string timeLeft)
    {
        // Unity's bool check on the Text is false until NextLiveTimer is bound, so the text is
        // kept for the init handler to apply.
        if (LivesTimer)
            LivesTimer.text = timeLeft;
        else
            _updateLivesTimerOnInit = timeLeft;
    }


    public void UpdateCoinsCounter()
    {

    }

    public override void SetFocus(bool focus)
    {
        base.SetFocus(focus);

        // The null check covers focus changes that arrive before init has bound the button.
        if (focus && _btnBuyLives != null)        
        {
            _btnBuyLives.interactable = true;
        }
    }
}
