/*
 * Runs the in-game menu. The base form finds the named children and runs each init action to store
 * buttons, toggles, texts and the panel, then calls OnAllChildrenInitialized; the event actions
 * map child presses to sound settings, Facebook login, language change, credits, privacy page,
 * quit and stop-game calls. OnShow always resets to the main layout and syncs the labels and
 * toggles. OnLanguage and Back switch between the main layout and the language choices. The gold
 * form's clicks are disabled while the menu opens and turned back on only after its hide animation
 * ends. HalfExit decides whether Close quits the game or resumes it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using Vexe.Runtime.Extensions;


public class MenuFormUI : FormUI
{
    /// <summary>
    /// Serialized reference; the field is not read in this class.
    /// </summary>
    [SerializeField]
    private Button _menuOpenButton;
    /// <summary>
    /// Assigned in the inspector, then replaced by the BackgroundMask child's Image when the init
    /// action runs.
    /// </summary>
    [SerializeField]
    private Image _backgroundMask;

    #region Elements


    /// <summary>
    /// The buttons and toggles below are not serialized; the matching entries in the init
    /// dictionary fill them, so they are null until child initialization has run.
    /// </summary>
    private Button _btnFacebook;
    private Button _resume;
    private Button _btnLevels;
    private Button _btnLanguage;
    private Button _btnEnglish;
    private Button _btnTest;
    private Button _btnBack;
    #endregion
    #region Text

    [SerializeField]
    private Text _btnFacebookT;
    [SerializeField]
    private Text _resumeT;
    [SerializeField]
    private Text _btnLevelsT;
    [SerializeField]
    private Text _btnLanguageT;
    [SerializeField]
    private Text _privecy;
    [SerializeField]
    private Text _credits;
    [SerializeField]
    private Text _policy;
    [SerializeField]
    private Text _btnBackT;
    [SerializeField]
    private Text _tgMusicT;
    [SerializeField]
    private Text _tgSoundT;
    [SerializeField]
    private Text _quitT;
    [SerializeField]
    private Text _Tag;
    #endregion

    #region Values

    private Toggle _tgMusicToggle;
    private Toggle _tgSoundToggle;
    /// <summary>
    /// Stored and given its reward text during init, and not read again in this class.
    /// </summary>
    private Text _coinsForFBConnect;
    /// <summary>
    /// Kept as a GameObject rather than a Button, since it is only moved against and activated.
    /// </summary>
    private GameObject _quit;
    #endregion
    /// <summary>
    /// Lists the child names the base form looks for; each name also keys the init and event
    /// dictionaries below.
    /// </summary>
    protected override string[] ChildrenNames
    {
        get { return _childrenNames; }
    }

    protected override System.Collections.Generic.Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        // Converts the typed dictionary to the base FrameAction form on each read of the property.
        get { return ConvertFDType(_childrenEventInitDict); }
    }

    protected override System.Collections.Generic.Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return ConvertFDType(_childrenEventDict); }
    }

    /// <summary>
    /// Relies on the btnLevels and btnQuit init actions having run. It puts the Levels button where
    /// Quit was, makes Quit visible, then initializes the panel.
    /// </summary>
    protected override void OnAllChildrenInitialized()
    {
        _btnLevels.transform.localPosition = _quit.transform.localPosition;
        _quit.SetActive(true);
        InitPanel(null, true);
    }

    private void Start()
    {
        // Starts in resume mode, so Close resumes the game unless HalfExit is later set to true.
        HalfExit = false;
        OnLanguageChange();
        // Subscribes after the first refresh, so later language switches relabel every text from
        // OnLanguageChange.
        LocalizationManager.Instance.OnLanguageChange += OnLanguageChange;
    }

    #region First Level
    /// <summary>
    /// Switches to the language submenu: main buttons and toggles are hidden, and only the two
    /// language choices and Back stay visible.
    /// </summary>
    public void OnLanguage()
    {
        _btnFacebook.gameObject.SetActive(false);
        _btnLevels.gameObject.SetActive(false);
        _btnLanguage.gameObject.SetActive(false);
        _tgMusicToggle.gameObject.SetActive(false);
        _tgSoundToggle.gameObject.SetActive(false);
        _resume.gameObject.SetActive(false);
        _btnTest.gameObject.SetActive(true);
        _btnEnglish.gameObject.SetActive(true);
        _btnBack.gameObject.SetActive(true);
    }
    /// <summary>
    /// Restores the main layout and hides the language choices. The language button is also set
    /// inactive here, so after Back it stays hidden.
    /// </summary>
    public void Back()
    {
        _btnFacebook.gameObject.SetActive(true);
        _btnLevels.gameObject.SetActive(true);
        _btnLanguage.gameObject.SetActive(false);
        _tgMusicToggle.gameObject.SetActive(true);
        _tgSoundToggle.gameObject.SetActive(true);
        _resume.gameObject.SetActive(true);
        _btnTest.gameObject.SetActive(false);
        _btnEnglish.gameObject.SetActive(false);
        _btnBack.gameObject.SetActive(false);
    }
    #endregion
    #region Events
    /// <summary>
    /// Re-reads every label from LocalizationManager. The Facebook label shows LogOut once friends
    /// are collected and LogIn before that, the same rule UpdateFBButton uses.
    /// </summary>
    void OnLanguageChange()
    {
        _btnFacebookT.text = FacebookAPI.FriendsCollected ? LocalizationManager.Instance.GetStringByKey(LocalizationKeys.LogOut) : LocalizationManager.Instance.GetStringByKey(LocalizationKeys.LogIn);
        _btnLevelsT.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Levels);
        _btnLanguageT.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Language);
        _tgMusicT.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Music);
        _tgSoundT.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Sound);
        _quitT.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Quit);
        _resumeT.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Resume);
        _btnBackT.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Back);
        _policy.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Policy);
        _privecy.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Privacy);
        _credits.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Credits);
        _Tag.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.MainMenu);
    }

    /// <summary>
    /// Logged in with friends collected: logs out and relabels at once. Otherwise it starts a
    /// login, and the button updates only after the friend score request returns.
    /// </summary>
    private void OnFaceBookButton()
    {
        if (FacebookAPI.FriendsCollected)
        {
            FacebookAPI.Logout();
            UpdateFBButton();
        }
        else
        {
            FacebookAPI.Login(res =>
            {
                // If login fails or is cancelled, nothing changes and the button keeps its LogIn
                // state.
                if (FB.IsLoggedIn)
                {
                    // The button is disabled while friend scores load, so repeated presses cannot
                    // start overlapping requests; the callback enables it again.
                    _btnFacebook.interactable = false;
                    // global:: makes the name resolve to the top-level type Init and not to a
                    // member of that name.
                    global::Init.RequestFriendScores((ids, size) =>
                    {
                        UpdateFBButton();
                        _btnFacebook.interactable = true;
                    });
                }
            }, RequestType.None);

        }
    }

    public void UpdateFBButton()
    {
        // The label update is skipped when the text or LocalizationManager.Instance is null; the
        // gold badge below is updated either way.
        if (_btnFacebookT != null && LocalizationManager.Instance != null)
        {
            _btnFacebookT.text = FacebookAPI.FriendsCollected ? LocalizationManager.Instance.GetStringByKey(LocalizationKeys.LogOut) : LocalizationManager.Instance.GetStringByKey(LocalizationKeys.LogIn);
        }
        bool isRewardAvailableForFBConnect = FacebookAPI.OneTimeLoginRewardAvailable();
        // Shows the child named Gold on the Facebook button only while the one-time login reward
        // can still be claimed.
        _btnFacebook.transform.FindChild("Gold").gameObject.SetActive(isRewardAvailableForFBConnect);
    }

    #endregion
    /// <summary>
    /// HalfExit true quits the game; false hands control back to GuiManager to resume.
    /// </summary>
    public override void Close()
    {
        if (HalfExit)
        {
            QuitGame();
        }
        else
        {
            GuiManager.Instance.ResumeMenu();
        }
    }

    public override void OnShow()
    {
        // Resets to the main layout first, so a menu closed while in the language submenu reopens
        // on its main buttons.
        Back();

        OnLanguageChange();

        // Copies the current SoundManager settings into the toggles so they match the stored state
        // each time the menu opens.
        _tgMusicToggle.isOn = SoundManager.I.MusicEnabled;
        _tgSoundToggle.isOn = SoundManager.I.SoundEnabled;
        // The Levels button is hidden when the game is in the Gui state and shown in any other
        // state.
        _btnLevels.gameObject.SetActive(!(GameController.I.GameState == GameState.Gui));
    }

    protected override void OnShowAnimationStart()
    {
        // Disabled before the base animation starts and enabled again only in
        // OnHideAnimationFinish, so the gold form cannot be clicked for the whole time the menu is
        // up.
        GuiManager.Instance.GuiGoldForm.EnableClick(false);
        base.OnShowAnimationStart();
        // The mask is shown for the open animation and hidden again when hiding finishes; its init
        // action hides it at first.
        _backgroundMask.gameObject.SetActive(true);
    }

    protected override IEnumerator OnHideAnimationFinish()
    {
        _backgroundMask.gameObject.SetActive(false);
        // Waits for the base hide coroutine to finish before clicks on the gold form are enabled
        // again.
        yield return StartCoroutine(base.OnHideAnimationFinish());

        GuiManager.Instance.GuiGoldForm.EnableClick(true);
    }

    #region FrameUI Elements

    /// <summary>
    /// Order here has no meaning for the dictionaries. btnCredits, btnPrivacyPolicy and btnClose
    /// have event actions but no init actions.
    /// </summary>
    private readonly string[] _childrenNames = new string[]
                                               {
                                                   "btnResume",                                                   
                                                   "btnCredits",
                                                   "btnPrivacyPolicy",
                                                   "btnLevels",
                                                   "btnQuit",
                                                   "MenuPanel",
                                                   "btnFacebook",
                                                   "tgMusicToggle",
                                                   "tgSoundToggle",
                                                   "BackgroundMask",
                                                   "CoinsForFBConnect",
                                                   "btnClose",
                                                   "btnLanguage",
                                                   "btnEnglish",
                                                   "btnTest",
                                                   "btnBack"
                                               };

    /// <summary>
    /// Each action receives the form and the found child object and stores a component in a field.
    /// Fields that other methods use must get their entry here, or they stay null.
    /// </summary>
    private readonly Dictionary<string, FrameAction<MenuFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<MenuFormUI>>
                                                                                          {
                                                                                              {
                                                                                                  "tgMusicToggle",
                                                                                                  (form, child) =>
                                                                                                  form._tgMusicToggle =
                                                                                                  child.GetComponent<Toggle>()
                                                                                                  },
                                                                                              {
                                                                                                  "tgSoundToggle",
                                                                                                  (form, child) =>
                                                                                                  form._tgSoundToggle =
                                                                                                  child.GetComponent<Toggle>()
                                                                                                  },
                                                                                              {
                                                                                                  "btnLevels",
                                                                                                  (form, child) =>
                                                                                                  form._btnLevels =
                                                                                                  child.GetComponent<Button>()
                                                                                                  },
                                                                                               {
                                                                                                  "btnLanguage",
                                                                                                  (form, child) =>
                                                                                                  form._btnLanguage =
                                                                                                  child.GetComponent<Button>()
                                                                                                  },
                                                                                                {
                                                                                                  "btnEnglish",
                                                                                                  (form, child) =>
                                                                                                  form._btnEnglish =
                                                                                                  child.GetComponent<Button>()
                                                                                                  },
                                                                                                { 
                                                                                                  "btnTest",
                                                                                                  (form, child) =>
                                                                                                  form._btnTest =
                                                                                                  child.GetComponent<Button>()
                                                                                                  },
                                                                                                { 
                                                                                                  "btnBack",
                                                                                                  (form, child) =>
                                                                                                  form._btnBack =
                                                                                                  child.GetComponent<Button>()
                                                                                               },

                                                                                              {
                                                                                                  "btnResume",
                                                                                                  (form, child) =>
                                                                                                  form._resume =
                                                                                                  child.GetComponent<Button>()
                                                                                                  },
                                                                                              {
                                                                                                  "MenuPanel",
                                                                                                  (form, child) =>
                                                                                                  form.Panel =
                                                                                                  child
                                                                                                  },
                                                                                              {
                                                                                                  "CoinsForFBConnect",
                                                                                                  (form, child) =>
                                                                                                      {
                                                                                                          // The reward label is set once here and shows "+20".
                                                                                                          form._coinsForFBConnect =
                                                                                                          child.GetComponent<Text>();
                                                                                                          // This text is written once and is not changed by
                                                                                                          // language updates.
                                                                                                          form._coinsForFBConnect.text =
                                                                                                          string.Format(
                                                                                                              "+{0}",
                                                                                                              (20));
                                                                                                      }
                                                                                                  },
                                                                                              {
                                                                                                  "BackgroundMask",
                                                                                                  (form, child) =>
                                                                                                      {
                                                                                                          // Replaces the inspector reference with the child's
                                                                                                          // Image and hides it until OnShowAnimationStart.
                                                                                                          form._backgroundMask
                                                                                                          = child.GetComponent<Image>();
                                                                                                          form._backgroundMask
                                                                                                          .gameObject
                                                                                                          .SetActive(false);
                                                                                                      }
                                                                                                  },
                                                                                              {
                                                                                                  "btnFacebook",
                                                                                                  (form, child) =>
                                                                                                      {
                                                                                                          // Uses UpdateFBButton right away, so the label and
                                                                                                          // gold badge match the login state as soon as the
                                                                                                          // button is found.
                                                                                                          form._btnFacebook =
                                                                                                          child.GetComponent<Button>();

                                                                                                          // Runs during child initialization, which may be
                                                                                                          // before LocalizationManager is ready;
                                                                                                          // UpdateFBButton skips only the label in that case.
                                                                                                          form.UpdateFBButton();
                                                                                                      }
                                                                                                      },
                                                                                              {
                                                                                                  "btnQuit",
                                                                                                  (form, child) =>
                                                                                                  form._quit = child
                                                                                                  },
                                                                                          };

    /// <summary>
    /// Maps child presses or value changes to actions; the first key holds three child names joined
    /// by commas that share one action.
    /// </summary>
    private readonly Dictionary<string, FrameAction<MenuFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<MenuFormUI>>
                                                                                             {
                                                                                                 {
                                                                                                     "BackgroundMask,btnResume,btnClose",
                                                                                                     (form, child) =>
                                                                                                         {
                                                                                                             // HalfExit is cleared first, so a later Close call
                                                                                                             // resumes the game instead of quitting.
                                                                                                             form.HalfExit =
                                                                                                                 false;
                                                                                                             // Back-button handling in the base form decides how
                                                                                                             // the menu closes.
                                                                                                             form.OnBackButton
                                                                                                                 ();
                                                                                                         }
                                                                                                     },
                                                                                                 {
                                                                                                     "btnLevels",
                                                                                                     (form, child) =>
                                                                                                     GuiManager.Instance.
                                                                                                         StopGame()
                                                                                                     },
                                                                                                 {
                                                                                                     "tgMusicToggle",
                                                                                                     (form, child) =>
                                                                                                     SoundManager.I.
                                                                                                         MusicEnabled =
                                                                                                         child.GetComponent
                                                                                                             <Toggle>().isOn
                                                                                                     },
                                                                                                 {
                                                                                                     "tgSoundToggle",
                                                                                                     (form, child) =>
                                                                                                     SoundManager.I.
                                                                                                         SoundEnabled =
                                                                                                         child.GetComponent
                                                                                                             <Toggle>().isOn
                                                                                                     },
                                                                                                 {
                                                                                                     "btnFacebook",
                                                                                                     (form, child) =>
                                                                                                     form.
                                                                                                         OnFaceBookButton()
                                                                                                     },
                                                                                                 {
                                                                                                     "btnQuit",
                                                                                                     (form, child) =>
                                                                                                     QuitGame()
                                                                                                     },
                                                                                                {
                                                                                                     "btnEnglish",
                                                                                                     (form, child) =>
                                                                                                     LocalizationManager.Instance.ChangeLanguage(LanguageType.eng)
                                                                                                     },
                                                                                                {
                                                                                                     "btnTest",
                                                                                                     (form, child) =>
                                                                                                     LocalizationManager.Instance.ChangeLanguage(LanguageType.ukr)
                                                                                                     },
                                                                                                 {
                                                                                                     "btnCredits",
                                                                                                     (form, child) =>
                                                                                                     GuiManager.Instance.
                                                                                                         ShowFormInFront(
                                                                                                             GuiManager.
                                                                                                                 Instance.
                                                                                                                 GuiCreditsForm,
                                                                                                             form,
                                                                                                             null)
                                                                                                     },

                                                                                                 {
                                                                                                     "btnPrivacyPolicy",
                                                                                                     (form, child) =>
                                                                                                     Application.OpenURL(
                                                                                                         "http://www.gamestudio.example/p/privacy-policy.html")
                                                                                                     },
                                                                                             };

    #endregion

    /// <summary>
    /// Read only by Close; true makes closing the menu quit the game. Start and the shared close
    /// action set it to false.
    /// </summary>
    public bool HalfExit = false;
}
