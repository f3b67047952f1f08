/*
 * Runs the match-three turn loop as a singleton component. In the player phase a valid swap calls
 * DoSwitch, which waits for movement and then starts the destroy phase. That phase turns matches
 * into hits and waits for the hit queue to drain, then hands off to the falling phase. Update
 * polls the falling phase each frame until nothing moves, and OnEndOfFallingPhase then starts
 * another destroy pass or goes to TryStartPlayerPhase. TryStartPlayerPhase decides victory, loss,
 * shuffling and camera moves between level parts and regions. The GameState property is the state
 * these phases share, and each assignment to it is reported to the menu opener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Length in seconds of the window over which FpsCounter averages frames.
    /// </summary>
    private const float WindowSize = 1f;
    public int CurrentLevel;
    public GameRules GameRules;
    public GameField GameField;
    public GuiManager GuiManager;
    [SerializeField]
    private GameState _gameState;
    [SerializeField]
    private float timer;

    /// <summary>
    /// Holds the state that was active when pausing began, so EndPausePhase can return to it.
    /// </summary>
    public GameState UnderPauseState;

    /// <summary>
    /// Set when no combination is left and a shuffle starts; while true, Update skips its falling
    /// checks and TryStartPlayerPhase does not treat a met goal as a win.
    /// </summary>
    public bool Shuffling;

    /// <summary>
    /// Reset to zero by TryStartPlayerPhase at the start of each turn.
    /// </summary>
    public static int TotalMatchCount;

    public GameObject ScoreText;

    public GameObject FlyingFish;

    public GameObject LightningChainPrefab;

    public List<LChainElement> LightningChainSprites;

    public GameObject Stretcher;

    public GameObject gameLogicCamera;

    public GameObject ParticlesCamera;

    public bool StopGameInProgress;

    public GameState GameState
    {
        get
        {
            return _gameState;
        }
        set
        {
            _gameState = value;
            // Runs on every assignment, including one that repeats the current value.
            GuiManager.GuiMenuOpener.OnGameStateChanged(value);
        }
    }

    private void Awake()
    {
        I = this;
        BoosterManager.Init();
        // Raises the DOTween pools to 3000 tweeners and 2000 sequences.
        DOTween.Init().SetCapacity(3000, 2000);
        PGO.Init();
        PoolManager.Init();
    }

    private void Start()
    {
        // When Defines.Start fails, no references are looked up and the state keeps its serialized
        // value.
        if (!Defines.Start())
        {
            return;
        }
        FpsCounterText.gameObject.SetActive(Defines.UseFpsCounter);
        GameField = GameField.I;
        GuiManager = GuiManager.Instance;
        gameLogicCamera = GameObject.FindGameObjectWithTag("GameLogicCamera");
        ParticlesCamera = GameObject.FindGameObjectWithTag("ParticlesCamera");
        GameRules = new GameRules();

        // Wait covers GUI setup; the state only becomes Gui once the start form is shown.
        GameState = GameState.Wait;

        GuiManager.Init();
        GuiManager.GuiStartForm.Show();
        GameState = GameState.Gui;

        LivesCounter.GiveLives();
    }


    public static GameController I { get; private set; }

    // Update is called once per frame
    private void Update()
    {
        if (Defines.UseFpsCounter)
        {
            FpsCounter();
        }
        // Only the Fall state is driven per frame; the other phases advance through coroutines and
        // callbacks.
        switch (GameState)
        {
            case GameState.Fall:
                if (!Shuffling)
                {
                    // Because of the short-circuiting OR, IsAnythingMoving and
                    // IsAnythingDestroying are not evaluated when TryMakeMoves returns true.
                    var areMovingElementsExists = GameField.TryMakeMoves() || GameField.IsAnythingMoving() || GameField.IsAnythingDestroying(); // ставлю до условного вызова для гаранта выполнения. будет и если без условий
                    // The fall ends only when no hit is pending and no element is moving or being
                    // destroyed.
                    if (GameField.IsHitQueueEmpty() && !areMovingElementsExists  )
                    {
                        OnEndOfFallingPhase();
                    }
                }
                break;
        }

    }

    private void OnEndOfFallingPhase()
    {
        // Each candy waiting for its second hit is queued one SecondHit at its own position.
        // Double-match candies also return their emission effects to the pool and lower the effect
        // counter once per effect. The queue is cleared afterwards, so each waiting candy is hit
        // once.
        foreach (var logicCandy in GameField.WaitingCandiesQueue)
        {
            var doubleLogic = logicCandy as SCandyDoubleMatch3;
            if (doubleLogic != null)
            {
                foreach (var effect in doubleLogic.EmmisionEffects)
                {
                    PoolManager.Preserve(effect);
                    ParticleManager.Instance.EffectCounter--;
                }
            }
            GameField.AddHit(new Hit(HitType.SecondHit, Match.None, logicCandy.Position, Delay.BetweenHits, 0, false));
        }
        GameField.WaitingCandiesQueue.Clear();
        // On JellyBears levels the camera moves to the bear when there is no current region or the
        // region is taller than 9 rows, e.g. height 10 moves it and height 9 does not.
        if (GameRules.LevelType == LevelType.JellyBears && GameField.IsHitQueueEmpty())
        {
            if (GameRules.CurrentLevelRegion == null || GameRules.CurrentLevelRegion.Height > 9)
            {
                CameraManager.Instance.MoveCameraToBear();
            }
        }
        // If that camera move switched the state to CameraMovement, the match check below is
        // skipped.
        if (GameState == GameState.CameraMovement)
        {
            return;
        }
        List<Match> matches = MatchManager.GetCurrentMatches(GameField.CandyField);

        if (GameField.IsSodaCrush)
        {
            GameField.TryTriggerSuperCandies();
        }

        // Any remaining match or pending hit starts another destroy pass; only a quiet field goes
        // on to the player phase.
        if (matches.Count > 0 || !GameField.IsHitQueueEmpty())
        {
            StartDestroy(matches);
        }
        else
        {
            TryStartPlayerPhase();
        }
    }

    /// <summary>
    /// Sets Wait and polls each frame until nothing moves. If the state becomes the enum's default
    /// (zero) value meanwhile, the loop exits and the callback is not called. The callback always
    /// receives null.
    /// </summary>
    public IEnumerator DoWaitForAnyElementMoving(OnFinishMovingAction onFinishCallback = null)
    {
        GameState = GameState.Wait;
        while (GameState != default(GameState) && GameField.IsAnythingMoving())
        {
            yield return null;
        }
        if (GameState != default(GameState))
        {
            if (onFinishCallback != null)
            {
                onFinishCallback(null);
            }
            else
            {
                Debug.LogError("no on finish callback");
            }
        }
    }


    public bool StartLevel(int level)
    {
        return ApplyLevelSettings(level);
    }

    /// <summary>
    /// GameRules is cleared and CurrentLevel is set before validation, so both change even when
    /// false is returned for a missing or invalid level.
    /// </summary>
    private bool ApplyLevelSettings(int level)
    {
        GameRules.Clear();
        CurrentLevel = level;

        LevelSettings levelSettings = Levels.GetLevel(CurrentLevel);
        if (levelSettings == null || !levelSettings.AreValid())
        {
            return false;
        }
        GameRules.Init(levelSettings);
        TurnEvents.IsLevelFinished = false;
        return true;
    }

    public void Play()
    {
        TurnEvents.MovesOnLastChocoGumCheck = 0;
        GuiManager.GuiMapForm.Bubbles.Pause();
        BoosterManager.TryActivateBoosters();
        SoundManager.I.CurrMainTrackIndex = 1;
        AdsManager.TryShowInterstitial(CurrentLevel);
        SodaManager.I.Clear();

        GameState = GameState.Wait;
        LivesCounter.MinusLife();

        // With several level parts the camera previews them all. Otherwise the first part is
        // built, and its regions are previewed if there is more than one; this branch needs at
        // least one part. WaitWhileFieldIsMoving then waits out CameraMovement before the first
        // fall.
        if (GameRules.LevelSettings.LevelParts.Count > 1)
        {
            StartCoroutine(CameraManager.Instance.StartLevelPartsViewing());
        }
        else
        {
            StartCoroutine(CameraManager.Instance.CreateNewLevelPart(true, GameRules.LevelSettings.LevelParts[0], true));
            if (GameRules.CurrentLevelPart.LevelRegions.Count > 1)
            {
                StartCoroutine(CameraManager.Instance.StartLevelRegionsViewing());
            }
        }

        GuiManager.CloseAll(() => GuiManager.GuiPlayerForm.Show(() => GuiManager.GuiMenuOpener.Show()));

        GAMessageManager.OnStartLevel(CurrentLevel);
        StartCoroutine(WaitWhileFieldIsMoving());
    }

    public bool StartNextLevel()
    {
        // On failure the increment is rolled back, e.g. at level 12 with no valid level 13 the
        // method returns false and CurrentLevel is 12 again.
        CurrentLevel++;
        bool isRightLevel = StartLevel(CurrentLevel);
        if (isRightLevel)
        {
            GuiManager.GuiPrepareForm.Show();
        }
        else
        {
            CurrentLevel--;
        }
        return isRightLevel;
    }

    public void OnVictory(bool fakeVictory = false)
    {
        SoundManager.I.PlayWin();
        TurnEvents.IsLevelFinished = true;

        GameState = GameState.Gui;
        GameRules.ApplyWinBonus();

        // A fake victory reports a fixed score and two stars instead of the collected score and
        // GameRules.GetStars.
        int scoresCollected = fakeVictory ? 100500 : TurnEvents.ScoresCollected;
        int starCount = fakeVictory ? 2 : GameRules.GetStars();

        LevelsController.Instance.OnVictory(starCount, scoresCollected, CurrentLevel);
        GuiManager.TryShowRateUsOrMessagesOnVictory();

        LivesCounter.PlusLife();
        BoosterManager.OpenBoosters(CurrentLevel);
        GAMessageManager.OnVictory(GameRules, CurrentLevel);
        SyncScoresManager.I.SyncData();

        // With a promo due, the win form shows and the menu hides, then the connection is checked.
        // When online the promo opens over the win form; when offline the win form is shown again.
        if (IsTimeToShowPromo())
        {
            GuiManager.GuiWinForm.Show(
                () => GuiManager.GuiMenuOpener.Hide(
                    () => SocialAPIHelper.CheckInternetConnection(
                        () => GuiManager.ShowPromo(GuiManager.GuiWinForm),
                        () => GuiManager.GuiWinForm.Show(() => GuiManager.GuiMenuOpener.Hide()))
                    )
                );
        }
        else
        {
            GuiManager.GuiWinForm.Show(() => GuiManager.GuiMenuOpener.Hide());
        }
    }

    public void OnLoss(bool buyOutEnable)
    {
        SoundManager.I.PlayLoss();
        TurnEvents.IsLevelFinished = true;
        var gm = GuiManager;
        // Wait rather than Gui keeps the field paused behind the loss form while Continue remains
        // possible.
        GameState = GameState.Wait;

        gm.GuiPlayerForm.SetFocus(false);

        var lossForm = gm.GuiLossForm;
        lossForm.OnRealLoss = OnRealLoss;
        lossForm.ShowPlayOnButton(buyOutEnable);
        // The tooltip shows how far the player was from the target, e.g. target 5000 and progress
        // 3200 give 1800.
        lossForm.SetTooltip(Math.Abs(GameRules.GetProgressTarget() - GameRules.GetProgress()));

        if (IsTimeToShowPromo())
        {
            // Same promo flow as on victory. When offline, the menu-hide and gold chain runs again
            // before the loss form is shown.
            gm.GuiMenuOpener.Hide(() => gm.ShowOnlyGold(() => lossForm.Show(
                () => SocialAPIHelper.CheckInternetConnection(
                    () => gm.ShowPromo(lossForm),
                    () =>
                    {
                        Debug.Log("no internet - no promo");
                        gm.GuiMenuOpener.Hide(() => gm.ShowOnlyGold(() => lossForm.Show()));
                    }
                    )
                )));
        }
        else
        {
            gm.GuiMenuOpener.Hide(() => gm.ShowOnlyGold(() => lossForm.Show()));
        }
    }

    /// <summary>
    /// Гарантия того, что промо показывается только после временного порога.
    /// </summary>
    /// <returns>В случае, если с прошлого показа промо прошло не меньше 600 секунд - возвращает истину.</returns>
    public bool IsTimeToShowPromo()
    {
        var lastPromoInSeconds = PPManager.SyncPromoTime();
        return lastPromoInSeconds >= 600;
    }

    public void OnRealLoss()
    {
        GAMessageManager.OnLoss(CurrentLevel);
    }

    public void OnEndOfGame(System.Action cb)
    {
        TurnEvents.IsLevelFinished = true;
        // Stopping this component's coroutines first halts any destroy or wait loop before the
        // field is cleared; cb runs once the player form has hidden.
        StopAllCoroutines();
        GameState = GameState.Gui;
        GameField.Clear();
        GuiManager.GuiPlayerForm.Hide(cb);
    }

    public void OnEndOfGame()
    {
        OnEndOfGame(() => { });
    }

    /// <summary>
    /// With no combination left and the level still running, a shuffle is counted and started. The
    /// returned list is still empty, so TryStartPlayerPhase returns without entering the player
    /// phase. Otherwise the per-turn shuffle count is reset.
    /// </summary>
    public List<Combination> CountPossibleCombinations()
    {
        var combinations = GameField.GetPossibleCombinations();
        if (combinations.Count == 0 && !TurnEvents.IsLevelFinished)
        {
            TurnEvents.ShufflesOnCurrentTurn++;
            Shuffling = true;
            TurnEvents.WasFieldShuffled = true;
            StartShufflePhase();
        }
        else
        {
            TurnEvents.ShufflesOnCurrentTurn = 0;
        }
        return combinations;
    }

    public void TryStartPlayerPhase()
    {
        // A pending hit means the destroy cycle is not finished, so nothing from this turn is
        // evaluated yet.
        if (GameField.HitQueue.Count > 0)
        {
            return;
        }

        // Chocolate or gum spawns only when none was hit this turn, the field was not shuffled,
        // and the move count differs from the last check. Recording the moves below stops repeated
        // calls within one move from spawning again.
        if (GameRules.LevelType == LevelType.Chocolate && !TurnEvents.WasChocoGumHit && !TurnEvents.WasFieldShuffled && TurnEvents.MovesOnLastChocoGumCheck != GameRules.I.Moves)
        {
            ChocolateManager.I.SpawnBrownChocolate();
            ChocolateManager.I.SpawnWhiteChocolate();
        }

        if (GameRules.LevelType == LevelType.Gum && !TurnEvents.WasChocoGumHit && !TurnEvents.WasFieldShuffled && TurnEvents.MovesOnLastChocoGumCheck != GameRules.I.Moves)
        {
            GumManager.I.SpawnGum();
        }
        TurnEvents.MovesOnLastChocoGumCheck = GameRules.I.Moves;

        // Per-turn flags are cleared only after the spawn checks above have read them.
        TurnEvents.Clear();
        ComboStarters.Clear();

        TotalMatchCount = 0;

        // Out of moves and winning: honey removal or triggered super candies start another destroy
        // pass, which leads back here until neither applies and OnVictory runs. Out of moves
        // without a win is a loss with buy-out offered.
        if (!GameRules.AreMovesAvailable())
        {
            if (GameRules.CheckVictory())
            {
                if (GameRules.LevelType == LevelType.HoneyBears && GameField.TryRemoveAllHoney())
                {
                    StartDestroy();
                }
                else if (GameField.TryTriggerSuperCandies())
                {
                    StartDestroy();
                }
                else
                {
                    OnVictory();
                }
            }
            else
            {
                OnLoss(true);
            }
            return;
        }
        // Winning with moves left shows the soda crush form; its bonuses are applied when it
        // closes, and the state stays Wait meanwhile.
        if (GameRules.CheckVictory() && !Shuffling)
        {
            if (GameRules.LevelType == LevelType.HoneyBears && GameField.TryRemoveAllHoney())
            {
                StartDestroy();
            }
            else
            {
                GuiManager.SodaCrushForm.OnCloseCb = () => GameField.ApplySodaCrushBonuses();
                GuiManager.SodaCrushForm.Show();
                GameState = GameState.Wait;
            }
            return;
        }

        // Moving to the next part sets CameraMovement, which keeps the player phase from starting
        // at the end of this method, but the checks below still run.
        if (GameRules.LevelSettings.CanMoveToNextLevelPart())
        {
            GameField.HideSpawners();
            int index = GameRules.LevelSettings.LevelParts.IndexOf(GameRules.CurrentLevelPart);
            LevelPart newLevelPart = GameRules.LevelSettings.LevelParts[index + 1];
            StartCoroutine(CameraManager.Instance.CreateNewLevelPart(false, newLevelPart, true));
            GameState = GameState.CameraMovement;
        }

        if (GameRules.LevelSettings.CanMoveToNextLevelRegion())
        {
            if (GameRules.LevelType == LevelType.HoneyBears && GameField.TryRemoveAllHoney())
            {
                StartDestroy();
            }
            else
            {
                CameraManager.Instance.MoveToNextLevelRegion();
            }
            return;
        }

        List<Combination> combinations = CountPossibleCombinations();
        if (combinations.Count == 0)
        {
            return;
        }

        if (GameState != GameState.CameraMovement)
        {
            StartPlayerPhase(combinations);
        }
    }

    /// <summary>
    /// Input is enabled by turning on the field colliders; the hint coroutine is wrapped in a Task
    /// held by MatchHint.
    /// </summary>
    public void StartPlayerPhase(List<Combination> possibleCombinations)
    {
        GameState = GameState.Player;
        GameField.Selector.Clear();
        TurnEvents.WasSwirlHit = false;
        MatchHint.SelectMatchHint(possibleCombinations);
        MatchHint.HintTask = new Task(MatchHint.StartHint());
        BoosterManager.TryActivateBoosters();
        GameField.SetCollidersInView(true);
    }

    public void OnPlayerSelectionFinished(GamePosition pos1, GamePosition pos2)
    {
        SoundManager.I.PlaySwitch();

        // A swap counts only if the pair matches one of the combinations listed at the start of
        // this player phase.
        Combination combination = GameField.PossibleCombinations.Find(combination1 => combination1.PairEquals(new PositionsPair(pos1, pos2)));

        if (combination != null)
        {
            EndPlayerPhase();
            DoSwitch(pos1, pos2);
        }
        else
        {
            DoWrongSwitch(pos1, pos2);
        }
    }

    public void Continue()
    {
        // Resumes after a loss: the lives and gold panel hides, the menu opener shows, and then
        // the falling phase restarts.
        var gm = GuiManager;
        TurnEvents.IsLevelFinished = false;
        gm.HideLivesAndGold(() => gm.GuiMenuOpener.Show(StartFallingPhase));
    }

    private void StartShufflePhase()
    {
        SoundManager.I.PlayShuffle();
        EndPlayerPhase();
        // EndPlayerPhase calls GameRules.IncreaseMoves, and Moves is then lowered here. The
        // shuffle coroutine only starts after the info form closes.
        GameRules.Moves--;
        GameState = GameState.Wait;

        GuiManager.GuiShufflingInfoForm.OnCloseCb = () => StartCoroutine(GameField.Shuffle());
        GuiManager.GuiShufflingInfoForm.Show();
    }

    public void EndPlayerPhase()
    {
        MatchHint.Clear();
        GameField.FishTargets.Clear();
        GameRules.IncreaseMoves();
    }

    public void DoSwitch(GamePosition pos1, GamePosition pos2)
    {
        // The selector stays busy until candy1 finishes moving. The callback removes itself, then
        // waits for all movement before starting the destroy phase with freshly computed matches.
        GameField.Selector.IsBusy = true;

        Candy candy1 = GameField.GetCandy(pos1);
        candy1.OnElementFinishMove = delegate
        {
            GameField.Selector.IsBusy = false;
            candy1.OnElementFinishMove = null;
            StartCoroutine(DoWaitForAnyElementMoving((combination1) => StartDestroy()));
        };

        GameField.Switch(pos1, pos2);
    }

    /// <summary>
    /// Both candies move toward each other's cell and then back, so the swap is shown and undone;
    /// each candy frees the selector when its return move ends.
    /// </summary>
    private void DoWrongSwitch(GamePosition pos1, GamePosition pos2)
    {
        GameField.Selector.Clear();
        Candy c1 = GameField.GetCandy(pos1);
        Candy c2 = GameField.GetCandy(pos2);
        GameField.Selector.IsBusy = true;
        DoWrongSwitch(c1, pos2, true);
        DoWrongSwitch(c2, pos1, false);
    }

    private void DoWrongSwitch(Candy firstCandy, GamePosition secondCandyPos, bool isOnTop)
    {
        // The candy marked on top is drawn one layer lower and at depth -11 instead of -10 while
        // it crosses the other, and is raised one layer again on the way back.
        if (isOnTop)
        {
            firstCandy.ChangeLayer(-1);
            firstCandy.Move(Movement.WrongSwitchTime, secondCandyPos.ToVector3(-11));
        }
        else
        {
            firstCandy.Move(Movement.WrongSwitchTime, secondCandyPos.ToVector3(-10));
        }
        firstCandy.OnElementFinishMove = delegate
        {
            if (isOnTop)
            {
                firstCandy.ChangeLayer(1);
                firstCandy.Move(Movement.WrongSwitchTime, firstCandy.Position.ToVector3(-10));
            }
            else
            {
                firstCandy.ChangeLayer(-1);
                firstCandy.Move(Movement.WrongSwitchTime, firstCandy.Position.ToVector3(-10));
            }
            firstCandy.OnElementFinishMove = delegate
            {
                GameField.Selector.IsBusy = false;
            };
        };
    }

    public void StartDestroy(List<Match> matchesToDestroy = null)
    {
        StartCoroutine(StartDestroyPhase(matchesToDestroy));
    }

    /// <summary>
    /// Colliders are turned off so input is ignored during destruction. Passing null recomputes the
    /// matches from the field. Once hits are created, the phase waits for the hit queue to empty
    /// and one more BetweenHits delay, then waits for movement before the falling phase.
    /// </summary>
    public IEnumerator StartDestroyPhase(List<Match> matchesToDestroy = null)
    {
        GameField.SetCollidersInView(false);
        GameState = GameState.Destroy;
        if (matchesToDestroy == null)
        {
            matchesToDestroy = MatchManager.GetCurrentMatches(GameField.CandyField);
        }
        if (matchesToDestroy.Count > 0 || !GameField.IsHitQueueEmpty())
        {
            foreach (Match match in matchesToDestroy)
            {
                HitsManager.CreateMatchHits(match, GameField);
            }

            while (!GameField.IsHitQueueEmpty())
            {
                yield return null;
            }
        }

        yield return new WaitForSeconds(Delay.BetweenHits);
        GameField.OnEndOfDestroyPhase();

        StartCoroutine(DoWaitForAnyElementMoving((combination1) => StartFallingPhase()));
    }

    /// <summary>
    /// Waits only for the CameraMovement state to end, then enables input and starts the first fall
    /// of the level.
    /// </summary>
    public IEnumerator WaitWhileFieldIsMoving()
    {
        while (GameState == GameState.CameraMovement)
        {
            yield return null;
        }
        GameField.SetCollidersInView(true);
        StartFallingPhase();
    }

    public void StartFallingPhase()
    {
        GameState = GameState.Fall;
    }

    public bool Pause
    {
        get
        {
            return GameState == GameState.Pause;
        }
        set
        {
            // Ignoring a repeated value keeps StartPausePhase from saving Pause itself as the
            // state to return to.
            if (Pause == value)
            {
                return;
            }
            if (value)
            {
                StartPausePhase();
            }
            else
            {
                EndPausePhase();
            }
        }
    }

    private void StartPausePhase()
    {
        UnderPauseState = GameState;
        GameState = GameState.Pause;
    }

    private void EndPausePhase()
    {
        GameState = UnderPauseState;
    }

    /// <summary>
    /// Match ids of combo hits for the current turn, with duplicates kept; TryStartPlayerPhase
    /// clears the list each turn.
    /// </summary>
    public static readonly List<int> ComboStarters=new List<int>();
    internal static void IncreaseComboCounter(Hit hit)
    {
        ComboStarters.Add(hit.Match.Id);
    }

    public Text FpsCounterText;

    public static float AvgFrameRate { get; private set; }

    private int _frameCounter;
    private float _windowStartTime;

    /// <summary>
    /// Counts frames until at least WindowSize seconds have passed, then divides. For example, 58
    /// frames over 1.02 s give about 56.9 fps, shown as 57. If any step throws, the target frame
    /// rate is reported instead.
    /// </summary>
    private void FpsCounter()
    {
        try
        {
            _frameCounter++;
            if (Time.time - _windowStartTime < WindowSize)
            {
                return;
            }
            AvgFrameRate = (_frameCounter / (Time.time - _windowStartTime));
            _windowStartTime = Time.time;
            _frameCounter = 0;
            if (FpsCounterText.IsActive())
            {
                FpsCounterText.text = Mathf.CeilToInt(AvgFrameRate).ToString();
            }
        }
        catch
        {
            AvgFrameRate = Application.targetFrameRate;
        }

    }

    public GameObject FriendIcon;

    private static Action bah;
}
