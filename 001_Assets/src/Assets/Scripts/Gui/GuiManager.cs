/*
 * Acts as the single scene-wide GUI coordinator: it holds every form reference, sizes the UI
 * cameras in Awake and exposes itself through Instance. Awake must run before Init, because Init
 * walks the _forms list that Awake fills. Transitions are built as nested completion callbacks, so
 * each form's show or hide starts only after the previous one has finished. The promo opener, menu
 * opener, lives and gold panels are hidden before full-screen forms and restored afterwards.
 * Escape is routed to the first focused active form, and a persisted victory count decides when to
 * offer the rate-us or Facebook prompts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;

public class GuiManager : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key under which the victory count persists between sessions.
    /// </summary>
    private const string victoriesKey = "victories";
    public InterfaceSettings InterfaceSettings;

    #region [------------Forms--------------]

    // Форма главного меню
    [SerializeField]
    private MapForm _guiMapForm;

    //форма экрана паузы
    [SerializeField]
    private MenuFormUI _guiMenuForm;

    //Форма со стартовым меню
    [SerializeField]
    private StartFormUI _guiStartForm;

    //Форма с предварительной информацией об уровне
    [SerializeField]
    private PrepareFormUI _guiPrepareForm;

    //Форма с доп. информацией о покупке жизней
    [SerializeField]
    private BuyLivesFormUI _guiBuyLivesForm;

    // Всплывающая подсказка о подключении к FB
    [SerializeField]
    private ConnectToFbMessageFormUI _connectToFBForm;

    // Всплывающая подсказка о расшаривании на FB
    [SerializeField]
    private ShareOnFbMessageFormUI _shareOnFbForm;

    //Форма с информацией о победе
    [SerializeField]
    private WinFormUI _guiWinForm;

    //Форма с информацией о поражении
    [SerializeField]
    private LossFormUI _guiLossForm;

    // Форма с информацией о перемешивании
    [SerializeField]
    private InfoFormUI _guiShufflingInfoForm;

    // Форма с информацией о победе рыбки
    [SerializeField]
    private InfoFormUI _guiHeroWinInfoForm;

    // Форма подсчёта жизней
    [SerializeField]
    private LivesFormUI _guiLivesForm;

    // Форма подсчёта золота
    [SerializeField]
    private GoldFormUI _guiGoldForm;

    // Форма-задник
    [SerializeField]
    private PlayerBackgroundUI _guiPlayerBackground;

    // Форма с информацией для игрока
    [SerializeField]
    private PlayerFormUI _guiPlayerForm;

    // Форма с кнопкой открытия меню
    [SerializeField]
    private MenuOpenerFormUI _guiMenuOpener;

    // Форма покупки монет
    [SerializeField]
    private BuyCoinsFormUI _guiBuyCoinsForm;

    [SerializeField]
    private LoadingFormUI _guiLoadingForm;

    // форма покупки бустера
    [SerializeField]
    private BuyBoosterFormUI _guiBuyBoosterForm;

    // форма соцсетей
    [SerializeField]
    private SocialFormUI _guiSocialForm;

    #region Tutorial Forms

    // форма туториала для попай-пузыря
    [SerializeField]
    private PopTheBottleTutorialFormUI _guiPopTheBottleTutorialForm;

    [SerializeField]
    private FindBearTutorialFormUI _guiFindBearTutorialForm;

    [SerializeField]
    private PullTheBearTutorialFormUI _guiPullTheBearTutorialForm;

    [SerializeField]
    private CollectChocolateTutorialFormUI _guiCollectChocolateTutorialForm;

    [SerializeField]
    private FishTutorialFormUI _guiFishTutorialForm;

    #endregion

    // форма rate us
    [SerializeField]
    private RateUsFormUI _guiRateUsForm;

    [SerializeField]
    private RestartFormUI _guiRestartForm;

    // Промо
    [SerializeField]
    private PromoOpenerFormUI _guiPromoOpenerForm;

    [SerializeField]
    private PromoFormUI _guiPromoForm;

    // Авторы
    [SerializeField]
    private CreditsFormUI _guiCreditsForm;


    public Frame GuiMessageForm;

    [SerializeField]
    private List<Camera> UIcameras = new List<Camera>();

    public GameObject Map;

    /// <summary>
    /// Registration order matters: TopForm returns the first focused active entry, and CloseAll
    /// hides forms in this order. Unassigned forms still occupy a slot as null and are filtered out
    /// wherever the list is read.
    /// </summary>
    private List<object> _forms = new List<object>();

    public List<object> Forms
    {
        get { return _forms; }
    }

    public MapForm GuiMapForm
    {
        get { return _guiMapForm; }
    }

    public MenuFormUI GuiMenuForm
    {
        get { return _guiMenuForm; }
    }

    public StartFormUI GuiStartForm
    {
        get { return _guiStartForm; }
    }

    public PrepareFormUI GuiPrepareForm
    {
        get { return _guiPrepareForm; }
    }

    public BuyLivesFormUI GuiBuyLivesForm
    {
        get { return _guiBuyLivesForm; }
    }

    public ConnectToFbMessageFormUI ConnectToFBForm
    {
        get { return _connectToFBForm; }
    }

    public ShareOnFbMessageFormUI ShareOnFbForm
    {
        get { return _shareOnFbForm; }
    }

    public WinFormUI GuiWinForm
    {
        get { return _guiWinForm; }
    }

    public LossFormUI GuiLossForm
    {
        get { return _guiLossForm; }
    }

    public InfoFormUI GuiShufflingInfoForm
    {
        get { return _guiShufflingInfoForm; }
    }

    public InfoFormUI SodaCrushForm
    {
        get { return _guiHeroWinInfoForm; }
    }

    public LivesFormUI GuiLivesForm
    {
        get { return _guiLivesForm; }
    }

    public GoldFormUI GuiGoldForm
    {
        get { return _guiGoldForm; }
    }

    public PlayerBackgroundUI GuiPlayerBackground
    {
        get { return _guiPlayerBackground; }
    }

    public PlayerFormUI GuiPlayerForm
    {
        get { return _guiPlayerForm; }
    }

    public MenuOpenerFormUI GuiMenuOpener
    {
        get { return _guiMenuOpener; }
    }

    public BuyCoinsFormUI GuiBuyCoinsForm
    {
        get { return _guiBuyCoinsForm; }
    }

    public LoadingFormUI GuiLoadingForm
    {
        get { return _guiLoadingForm; }
    }

    public BuyBoosterFormUI GuiBuyBoosterForm
    {
        get { return _guiBuyBoosterForm; }
    }

    public SocialFormUI GuiSocialForm
    {
        get { return _guiSocialForm; }
    }

    public PopTheBottleTutorialFormUI GuiPopTheBottleTutorialForm
    {
        get { return _guiPopTheBottleTutorialForm; }
    }

    public FindBearTutorialFormUI GuiFindBearTutorialForm
    {
        get { return _guiFindBearTutorialForm; }
    }

    public PullTheBearTutorialFormUI GuiPullTheBearTutorialForm
    {
        get { return _guiPullTheBearTutorialForm; }
    }

    public CollectChocolateTutorialFormUI GuiCollectChocolateTutorialForm
    {
        get { return _guiCollectChocolateTutorialForm; }
    }

    public FishTutorialFormUI GuiFishTutorialForm
    {
        get { return _guiFishTutorialForm; }
    }

    public RateUsFormUI RateUsForm
    {
        get { return _guiRateUsForm; }
    }

    public RestartFormUI RestartForm
    {
        get { return _guiRestartForm; }
    }

    public PromoOpenerFormUI PromoOpenerForm
    {
        get { return _guiPromoOpenerForm; }
    }

    public PromoFormUI PromoForm
    {
        get { return _guiPromoForm; }
    }

    public CreditsFormUI GuiCreditsForm
    {
        get { return _guiCreditsForm; }
    }
    #endregion

    private void Awake()
    {
        Instance = this;
        Interface.InitInterfaceSettings();
        InterfaceSettings = Interface.GetInterfaceSettings();
        // Each UI camera is centred on x=0, y=0, keeps its own z and takes the orthographic size
        // from the interface settings.
        foreach (var camera in UIcameras)
        {
            camera.transform.position = new Vector3(0, 0, camera.transform.position.z);
            camera.orthographicSize = InterfaceSettings.CameraSize;
        }
        // The fourth camera is then given its own size and position, so UIcameras must contain at
        // least four entries.
        UIcameras[3].orthographicSize = Interface.GetSpawnersCameraSize(InterfaceSettings.ScreenRatio);
        UIcameras[3].transform.localPosition = Interface.GetSpawnersCameraPosition(InterfaceSettings.ScreenRatio);

        _forms.Add(GuiBuyLivesForm);
        _forms.Add(GuiLossForm);
        _forms.Add(GuiWinForm);
        _forms.Add(GuiPrepareForm);
        _forms.Add(GuiMapForm);
        _forms.Add(GuiMenuForm);
        _forms.Add(GuiCreditsForm);
        _forms.Add(GuiStartForm);
        _forms.Add(RateUsForm);
        _forms.Add(GuiMessageForm);
        _forms.Add(GuiLivesForm);
        _forms.Add(GuiGoldForm);
        _forms.Add(SodaCrushForm);
        _forms.Add(GuiShufflingInfoForm);
        _forms.Add(ConnectToFBForm);
        _forms.Add(ShareOnFbForm);
        _forms.Add(GuiPlayerBackground);
        _forms.Add(GuiPlayerForm);
        _forms.Add(GuiMenuOpener);
        _forms.Add(GuiBuyCoinsForm);
        _forms.Add(GuiLoadingForm);
        _forms.Add(GuiBuyBoosterForm);
        _forms.Add(GuiSocialForm);
        _forms.Add(GuiPopTheBottleTutorialForm);
        _forms.Add(GuiFindBearTutorialForm);
        _forms.Add(GuiPullTheBearTutorialForm);
        _forms.Add(GuiCollectChocolateTutorialForm);
        _forms.Add(GuiFishTutorialForm);
        _forms.Add(RestartForm);
        _forms.Add(PromoOpenerForm);
        _forms.Add(PromoForm);

        // Without a player form, the win and loss forms get no BackForm, but every form has
        // already been registered.
        if (GuiPlayerForm == null) return;
        GuiWinForm.BackForm = GuiPlayerForm;
        GuiLossForm.BackForm = GuiPlayerForm;
    }

    public static GuiManager Instance { get; private set; }

    /// <summary>
    /// BackForm follows whichever screen is active; if both the map and the player form are active,
    /// the player form wins because it is assigned later. halfExit is applied only on the map path,
    /// and only in-game opening pauses the game.
    /// </summary>
    public void ShowMenu(bool halfExit = false)
    {
        if (GuiMapForm.IsActive)
        {
            GuiMenuForm.BackForm = GuiMapForm;
            GuiMenuForm.HalfExit = halfExit;
        }

        if (GuiPlayerForm.IsActive)
        {
            GuiMenuForm.BackForm = GuiPlayerForm;
            GameController.I.Pause = true;
            GameController.I.GameState = GameState.Wait;
        }
        // Hides the promo opener, then the menu opener, then lives and gold, and shows the menu
        // only after the last of these finishes.
        PromoOpenerForm.Hide(
        () =>
        {
                GuiMenuOpener.Hide(
                    () =>
                    {
                        HideLivesAndGold(
                            () =>
                            {
                                GuiMenuForm.Show();
                            }
                        );
                    }
                );
        });
    }

    /// <summary>
    /// Reverses ShowMenu for whichever screen is active.
    /// </summary>
    public void ResumeMenu()
    {
        if (GuiPlayerForm.IsActive)
        {
            // In game, the pause flag clears at once, but the falling phase restarts only after
            // the menu has hidden and the menu opener has reappeared.
            GameController.I.Pause = false;
            GuiMenuForm.Hide(
            () =>
            {
                   GuiMenuOpener.Show(
                        () =>
                        {
                            GameController.I.StartFallingPhase();
                        }
                    );

            });
        }
        else
        {
            GuiMenuForm.Hide(
                () =>
                {
                            ShowLivesAndGold(
                                () =>
                                {
                                    GuiMenuOpener.Show(
                                        () =>
                                        {
                                            PromoOpenerForm.Show();
                                        }
                                    );

                                }
                            );

                }
            );
        }
    }

    public void Init()
    {
        // Forms that are null or do not implement IFrameEssential are skipped.
        foreach (var form in _forms.Select(f => f as IFrameEssential).Where(form => form != null))
        {
            form.Init();
        }
        InitFBBonusesLabels();
        AdsManager.Init();
    }

    public TextMesh[] goldForFBConnectLabels;

    private void InitFBBonusesLabels()
    {
        foreach (var label in goldForFBConnectLabels)
        {
            // Every label shows the same fixed bonus of 20.
            label.text = 20.ToString();
        }
    }

    /// <summary>
    /// Collects the Hide method of each currently active form and runs them one after another,
    /// calling cbAction after the last. With no active forms, cbAction runs immediately.
    /// </summary>
    public void CloseAll(Action cbAction)
    {
        var actList = _forms.Select(f => f as IFrameEssential)
            .Where(f => f != null && f.GetIsActive())
            .Select(frame => (Func<Action, Frame>)frame.Hide).ToList();
        BuildChainList(0, actList, cbAction)();
    }

    /// <summary>
    /// Builds the chain recursively: for hides A and B this yields () =&gt; A(() =&gt; B(cb)). When
    /// index reaches the end, cb itself is returned.
    /// </summary>
    private static Action BuildChainList(int index, IList<Func<Action, Frame>> alist, Action cb)
    {
        return index < alist.Count ? () => alist[index](BuildChainList(index + 1, alist, cb)) : cb;
    }

    public void Close()
    {
        Debug.LogError("GuiManager Close not support now");
    }

    #region GUI

    public Transform BricksAndCandies;

    /// <summary>
    /// Either branch shows the map, or only refocuses it if it is already active, and then shows
    /// lives and gold followed by the menu opener. Only the online branch goes on to show the promo
    /// opener.
    /// </summary>
    public void ShowMap(Action cb)
    {
        SocialAPIHelper.CheckInternetConnection(
            () =>
            {
                Action showPo;
                // When a promo is due, the promo form opens over the map once the opener has
                // appeared, and cb runs after ShowPromo starts that sequence.
                if (GameController.I.IsTimeToShowPromo())
                {
                    showPo = () =>
                    {
                        PromoOpenerForm.Show(
                            () =>
                            {
                                ShowPromo(GuiMapForm);
                                if (cb != null)
                                {
                                    cb();
                                }
                            }
                        );
                    };
                }
                else
                {
                    showPo = () =>
                    {
                        PromoOpenerForm.Show(
                            cb
                        );
                    };
                }

                Action a = () =>
                {
                    ShowLivesAndGold(
                        () =>
                        {
                            GuiMenuOpener.Show(showPo);
                        }
                    );
                };

                if (GuiMapForm.IsActive)
                {
                    GuiMapForm.SetFocus(true);
                    a();
                }
                else
                {
                    // Bubbles start only when the map is being newly shown, not when it is just
                    // refocused.
                    GuiMapForm.Bubbles.Play();
                    GuiMapForm.Show(a);
                }
            },
            () =>
            {
                Debug.Log("no internet - no promo");
                Action a = () =>
                {
                    ShowLivesAndGold(
                        () =>
                        {
                            GuiMenuOpener.Show(cb);
                        }
                    );
                };

                if (GuiMapForm.IsActive)
                {
                    GuiMapForm.SetFocus(true);
                    a();
                }
                else
                {
                    GuiMapForm.Bubbles.Play();
                    GuiMapForm.Show(a);
                }
            }
        );
    }

    public void ShowMap()
    {
        ShowMap(() => { });
    }

    /// <summary>
    /// If formToShow does not implement IFrameEssential, nothing is shown and action is never
    /// invoked.
    /// </summary>
    public void ShowFormInFront(object formToShow, object inFrontOf, Action action = null)
    {
        var form = formToShow as IFrameEssential;
        if (form != null)
        {
            form.SetBackForm(inFrontOf);
        }
        else
        {
            return;
        }
        form.Show(action);
    }

    public void ShowFormOnTop(object formToShow, Action action = null)
    {
        // TopForm may be null when no form is focused and active, so the new form is then shown
        // with a null back form.
        ShowFormInFront(formToShow, TopForm, action);
    }

    // формы
    public void UpdateMovesCounter(bool showEffect = false)
    {
        GuiPlayerForm.UpdateMovesCounter(showEffect);
    }

    public void UpdateProgressCounter(int value, bool showEffect = false)
    {
        GuiPlayerForm.UpdateProgressCounter(value, showEffect);
    }

    public void UpdateScoresCounter(bool showEffect = false)
    {
        GuiPlayerForm.UpdateScoresCounter(showEffect);

        // Drains the whole score queue, placing one floating score for each entry.
        while (ScoresManager.Instance.Queue.Count > 0)
        {
            var dq = ScoresManager.Instance.Queue.Dequeue();

            var posX = dq.position.x;
            var posY = dq.position.y;

            var off =  5f;
            // Entries above the visible top are pulled down to MaxY and use the smaller offset of
            // 2.5 instead of 5.
            if (posY >= CameraManager.MaxY)
            {
                posY = CameraManager.MaxY;
                off = 2.5f;
            }

            // x is kept one unit inside the bounds; for example, any posX at or beyond MaxX
            // becomes MaxX - 1.
            if (posX >= CameraManager.MaxX)
                posX = CameraManager.MaxX - 1;
            else if (posX <= CameraManager.MinX)
                posX = CameraManager.MinX + 1;

            PGOscores.PlaceIt(new GamePosition(posX, posY), off, 1f, dq.scores, dq.color);
        }
    }

    private static void OnTimeOut(GameObject canvas)
    {
        // Hands the canvas back to PoolManager.
        PoolManager.Preserve(canvas);
    }

    public Vector2 GetGuiSize()
    {
        var r = new Vector2();
        // Height is twice the orthographic size of the first UI camera, and width scales it by the
        // screen aspect; for a size of 5 at 1920x1080, that gives 10 by about 17.78.
        r.y = UIcameras[0].orthographicSize * 2;
        r.x = r.y * Screen.width / Screen.height;
        return r;
    }

    public bool IsAnyFormMoving()
    {
        // Only entries of type Frame are checked; other forms never count as moving.
        return _forms.Any(form => form is Frame && (form as Frame).IsMoving);
    }

    public IFrameEssential TopForm
    {
        get
        {
            // If several forms are focused and active at once, the one registered earliest in
            // _forms wins.
            foreach (object form in _forms)
            {
                IFrameEssential topForm = form as IFrameEssential;
                if (topForm != null && topForm.HasFocus && topForm.GetIsActive())
                {
                    return topForm;
                }
            }
            return null;
        }
    }


    public void BackButton()
    {
        if (TopForm != null)
        {
            TopForm.OnBackButton();
        }
    }

    private void Update()
    {
        // The Android back key arrives as Escape, so both go through BackButton to the top form.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackButton();
        }
    }

    private static int NumOfVictories
    {
        get
        {
            // Returns 0 before any victory has been stored.
            return PlayerPrefs.GetInt(victoriesKey, 0);
        }
        set
        {
            PlayerPrefs.SetInt(victoriesKey, value);
        }
    }

    public static void ResetVictories()
    {
        NumOfVictories = 0;
    }

    public void TryShowRateUsOrMessagesOnVictory()
    {
        // The count increases before the connection check, so offline wins still add to it.
        NumOfVictories ++;
        SocialAPIHelper.CheckInternetConnection(TryShowRateUsOrMessagesInternal, () =>
        {
            Debug.Log ("no internet connection");
        });
    }

    private void TryShowRateUsOrMessagesInternal()
    {
        // Rate-us has priority, and at most one of the two prompts is shown per victory.
        if (RateUsForm.CheckIfReadyToShow(NumOfVictories))
        {
            ShowFormOnTop(RateUsForm);
        }
        else if (ConnectToFBForm.CheckIfReadyToShow(NumOfVictories))
        {
            ShowFormOnTop(ConnectToFBForm);
        }
    }

    public void ShowOnlyGold(Action cb)
    {
        // Hides the promo opener, then lives, and only then shows gold, passing 1 where
        // ShowLivesAndGold passes 0.
        PromoOpenerForm.Hide(
            () =>
            {
                GuiLivesForm.Hide(
                    () =>
                    {
                        GuiGoldForm.Show(cb, 1);
                    }
                );
            }
        );
    }

    public void ShowOnlyGold()
    {
        ShowOnlyGold(null);
    }

    public void ShowLivesAndGold(Action cb)
    {
        // Gold appears first and lives second; HideLivesAndGold removes them in reverse order.
        GuiGoldForm.Show(
            () =>
            {
                GuiLivesForm.Show(cb, 0);
            }, 0
        );
    }



    public void ShowLivesAndGold()
    {
        ShowLivesAndGold(null);
    }

    public void HideLivesAndGold(Action cb = null)
    {
        GuiLivesForm.Hide(
            () =>
            {
                GuiGoldForm.Hide(cb);
            }
        );
    }

    //Кнопка начала игры
    public void StartPlayLevel(FormUI callerForm)
    {
        // With no lives left, the buy-lives form opens in front of the calling form and the gold
        // panel follows once it has appeared.
        if (LivesCounter.CurrLives > 0)
        {
            GameController.I.Play();
        }
        else
        {
            ShowFormInFront(GuiBuyLivesForm, callerForm, ShowOnlyGold);
        }
    }

    //переход в карту
    public void StopGame(Action cb)
    {
        // Does nothing if the game is already over, so it cannot run twice for one ending.
        if (GameController.I.GameState == GameState.GameOver) return;
        // The flag stays set until OnEndOfGame reports completion, so for that whole span other
        // code can tell that a stop is under way.
        GameController.I.StopGameInProgress = true;
        TurnEvents.IsLevelFinished = true;
        GameField.I.Clear();
        TurnEvents.WasChocoGumHit = false;
        // Turn flags are reset before the field is torn down and the camera is reset.
        TurnEvents.WasFieldShuffled = true;
        CameraManager.Instance.Reset();
        GameField.I.IsMoving = false;
        GameController.I.OnEndOfGame(() =>
        {
            GameController.I.StopGameInProgress = false;
            GuiMenuForm.Hide(
                                        () =>
                                        {
                                            // The map is shown only after the menu has hidden, and
                                            // cb runs at the end of ShowMap's chain.
                                            ShowMap(cb);
                                        }
                                        );
        });

    }

    public void StopGame()
    {
        StopGame(() => { });
    }

    public void OnLevelButtonPresed(int buttonTag)
    {
        //set settings for level
        if (!GameController.I.StartLevel(buttonTag))
        {
            // If the level fails to start, the GUI is left unchanged.
            Debug.LogError("return " + buttonTag);
            return;
        }
        if ( GuiMapForm.IsActive)
        {
            // The prepare form gets the map as its BackForm only when it opens from the map.
            GuiPrepareForm.BackForm = GuiMapForm;
        }
        PromoOpenerForm.Hide(
            () =>
            {
                GuiMenuOpener.Hide(
                    () =>
                    {
                        HideLivesAndGold(
                            () =>
                            {
                                GuiPrepareForm.Show();
                            }
                        );
                    }
                );
            }
        );

    }

    public void OnDataHasBeenRestored()
    {
    }
    #endregion GUI

    public void TryShowTutorial()
    {
        // TutorialMap holds a factory for each level number; levels without an entry get no
        // tutorial.
        var tf = Defines.TutorialMap.ContainsKey(GameController.I.CurrentLevel) ? Defines.TutorialMap[GameController.I.CurrentLevel]() : null;
        // This is written every time, so the flag is also cleared on levels that have no tutorial.
        GameField.I.IsShowingTutorial = tf != null;
        if (tf != null)
        {
            ShowFormOnTop(tf);
        }

    }

    public void ShowPromo(object backForm)
    {
        PromoForm.BackForm = backForm;
        // Over the map, the opener, menu button and lives and gold are hidden first; elsewhere the
        // promo form opens at once.
        if (GuiMapForm.IsActive)
        {
            PromoOpenerForm.Hide(
                () =>
                {
                    GuiMenuOpener.Hide(
                        () =>
                        {
                            HideLivesAndGold(
                                () =>
                                {
                                    PromoForm.Show(PromoController.I.PromoIconClicked);
                                }
                            );
                        }
                    );
                }
            );
        }
        else
        {
            PromoForm.Show(PromoController.I.PromoIconClicked);
        }
        // The promo timestamps are updated immediately, without waiting for the show animation.
        PPManager.UpdateLastPromoSyncTime();
        PPManager.ClearSecondsSincePromoShown();
    }

    public void HidePromoForm()
    {
        // Over the map, the side panels come back in reverse order of ShowPromo once the promo has
        // hidden.
        if (GuiMapForm.IsActive)
        {
            PromoForm.Hide(
                () =>
                {
                    ShowLivesAndGold(
                        () =>
                        {
                            GuiMenuOpener.Show(
                                () =>
                                {
                                    PromoOpenerForm.Show();
                                }
                            );
                        }
                    );
                }
            );
        }
        else
        {
            PromoForm.Hide();
        }
    }
}
