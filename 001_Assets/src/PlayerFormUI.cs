/*
 * Drives the in-game player HUD: score text and a tweened score bar with star markers, star count,
 * moves left, level number, task progress with a win checkmark and particle effect, a looping
 * task-icon wobble, and two booster buttons. The constructor registers per-child callbacks that
 * the FocusedFormUI base uses to fill the private fields from named child objects and to route
 * ClickMask clicks to OnBoosterClicked. OnShow refreshes captions and calls UpdateView for a full
 * redraw, while UpdateScoresCounter, UpdateMovesCounter and UpdateProgressCounter refresh single
 * parts during play. ResetForm clears everything and runs after the hide animation finishes.
 * Booster selection is shared through BoosterManager.SelectedBoosterIndex, where -1 means nothing
 * is selected.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlayerFormUI : FocusedFormUI
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static PlayerFormUI Instance;

    /// <summary>
    /// Lists are pre-filled with nulls because the init callbacks assign by index, and assigning to
    /// a List index needs that slot to already exist.
    /// </summary>
    private readonly List<RectTransform> _starsContainers = new List<RectTransform> {null, null, null};
    private readonly List<Image> _stars = new List<Image> {null, null, null};
    private readonly List<Text> _counts = new List<Text> {null, null};
    private readonly List<Image> _pluses = new List<Image> { null, null };
    private Text _progressCount;
    private string _progressCountTextCache;
    private Text _score;
    private Text _level;
    private Text _moveCounter;
    private Image _scoreProgressBar;
    private int _starsCount;
    private Image _taskIcon;
    private readonly List<Image> _boosterIcons = new List<Image> {null, null};
    private GameObject _winingCheckmark;
    private List<GameObject> _boosterContainers = new List<GameObject> { null, null };
    private ParticleSystem _taskEffect;
    [SerializeField]
    private Text _movesCaptain;
    [SerializeField]
    private Text _levelCaptain;
    /// <summary>
    /// Per-booster flag for whether the button counts as active; OnBoosterClicked reads it to
    /// decide between selecting and deselecting.
    /// </summary>
    private List<bool> _boosterIsActive = new List<bool> { false, false };
    private Sequence _taskIconSequence;

    public PlayerFormUI() 
    {
        // Names of the child objects the base form looks up; each has a matching entry in one of
        // the two dictionaries below.
        _childrenNames = new[] { "PlayerPanel", "TaskIcon", "ProgressCount", "Score",
                                "ScoreProgressBar", "Level", "MoveCounter", "StarContainer[3]",
                                "Star[3]", "BoosterIcon[2]", "BoosterCount[2]", "Plus[2]",
                                "WinnigCheckmark", "ClickMask[2]", "BoostersContainer[2]", "TaskEffect" };

        // Callbacks take the form as a parameter instead of capturing this, since they are built
        // in the constructor; numbered children store at GetNum minus one, so a child numbered 1
        // lands in slot 0.
        _childrenEventInitDict = new Dictionary<string, FrameAction<PlayerFormUI>>()
        {
            {"PlayerPanel", (form, child) => { form.Panel = child; }},
            {"Star", (form, child) =>
            {
                Image StarImage = child.GetComponent<Image>();
                form._stars[FrameUI.GetNum(StarImage.name).Value - 1] = StarImage;
            }},
            { "StarContainer", (form, child) => {
                RectTransform starContainer = child.GetComponent<RectTransform>();
                form._starsContainers[FrameUI.GetNum(starContainer.name).Value - 1] = starContainer;
            } },
            {"ProgressCount", (form, child) => { form._progressCount = child.GetComponent<Text> ();}},
            {"Score", (form, child) => { form._score = child.GetComponent<Text> ();}},            
            {"Level", (form, child) => { form._level = child.GetComponent<Text> ();}},
            {"MoveCounter", (form, child) => { form._moveCounter = child.GetComponent<Text>();}},
            {"ScoreProgressBar", (form, child) => { form._scoreProgressBar = child.GetComponent<Image>(); } },
            {"TaskIcon", (form, child) => { form._taskIcon = child.GetComponent<Image>(); } },
            { "BoosterIcon", (form, child) => 
            {
                    var iconImage = child.GetComponent<Image>();
                    form._boosterIcons[FrameUI.GetNum(iconImage.name).Value - 1] = iconImage;
                }
            },
            { "BoosterCount", (form, child) => 
            {
                    var countText = child.GetComponent<Text>();
                    form._counts[FrameUI.GetNum(countText.name).Value - 1] = countText;
                }
            },
            { "Plus", (form, child) =>
            {
                var plusImg = child.GetComponent<Image>();
                form._pluses[FrameUI.GetNum(plusImg.name).Value - 1] = plusImg;
            }},
            { "BoostersContainer", (form, child) =>
                {
                    form._boosterContainers[FrameUI.GetNum(child.name).Value - 1] = child;
                }
            },
            { "WinnigCheckmark", (form, child) => { form._winingCheckmark = child; } },
            { "TaskEffect", (form, child) => { form._taskEffect = child.GetComponent<ParticleSystem>(); } }
        };

        // Click handlers; the ClickMask number, minus one, picks the booster index.
        _childrenEventDict = new Dictionary<string, FrameAction<PlayerFormUI>>()
        {
            {"ClickMask", (form, child) => form.OnBoosterClicked(FrameUI.GetNum(child.name).Value-1)}
        };

    }
    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        LocalizationManager.Instance.OnLanguageChange += OnChangeLanguage;
    }

    /// <summary>
    /// Setting the count shows the first N of the three star images, so 2 shows stars 0 and 1 and
    /// hides star 2; values above 3 show all three.
    /// </summary>
    public int StarsCount
    {
        get { return _starsCount; }
        set
        {
            _starsCount = value;
            for (int i = 0; i < 3; i++)
                _stars[i].gameObject.SetActive(i < _starsCount);
        }
    }

    /// <summary>
    /// Reapplies localized captions; called on language change and on every OnShow.
    /// </summary>
    void OnChangeLanguage()
    {
        _movesCaptain.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.MovesLeft);
        _levelCaptain.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Level);
        _score.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Score);
    }

    /// <summary>
    /// The getter returns the victory condition's target rather than current progress, or -1 when
    /// there is no condition; the setter takes the current progress value.
    /// </summary>
    public int ProgressCount
    {
        get
        {
            GameCondition gameCondition = GameController.I.GameRules.VictoryCondition;
            return gameCondition != null ? gameCondition.GetProgressTarget() : -1;
        }

        set
        {
            GameCondition gameCondition = GameController.I.GameRules.VictoryCondition;
            int progressTarget = gameCondition != null ? gameCondition.GetProgressTarget() : -1;

            // The checkmark path is taken only with a condition, value and target all not -1, and
            // either value reaching a positive target or value not above a zero target. With
            // target 10, value 10 hides the number and shows the checkmark, while value 7 shows
            // "7/10"; with target 0, value 3 shows "3" with no slash.
            bool hasToHideProgressBar = !(gameCondition == null || value == -1 || progressTarget == -1
                                        || (value < progressTarget && progressTarget > 0)
                                        || (value > 0 && progressTarget == 0));
            if (hasToHideProgressBar)
            {
                _progressCount.text = string.Empty;
                _winingCheckmark.SetActive(true);
            }
            else
            {
                _progressCount.text = value.ToString();
                if (gameCondition != null && progressTarget > 0) 
                    _progressCount.text += "/" + progressTarget;
                _winingCheckmark.SetActive(false);
                // The cache keeps the last non-negative "value/target" text, so resets with -1 and
                // the checkmark state do not overwrite what GetProgressCountText returns.
                if (progressTarget >= 0 && value >= 0)
                    _progressCountTextCache = _progressCount.text;
            }
        }
    }

    private readonly string[] _childrenNames;
    protected override string[] ChildrenNames { get { return _childrenNames; } }

    private readonly Dictionary<string, FrameAction<PlayerFormUI>> _childrenEventInitDict;
    /// <summary>
    /// The typed dictionary is converted to the base type on every read of this property.
    /// </summary>
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return ConvertFDType(_childrenEventInitDict); } }

    private readonly Dictionary<string, FrameAction<PlayerFormUI>> _childrenEventDict;
    protected override Dictionary<string, FrameAction> ChildrenEventDict { get { return ConvertFDType(_childrenEventDict); } }
    protected override void OnAllChildrenInitialized() 
    {
        InitPanel(null, true);
    }

    public override bool Focusable { get { return true; } }

    public override void OnShow()
    {
        OnChangeLanguage();
        // Panel is checked because it is only set once the PlayerPanel child callback has run.
        if (Panel) Panel.SetActive(true);
        UpdateView();
    }

    /// <summary>
    /// Puts every HUD element back to its empty state, including stopping the task icon wobble;
    /// also runs after the hide animation finishes.
    /// </summary>
    public void ResetForm()
    {
        StopTaskIconAnimation();
        ProgressCount = -1;
        _scoreProgressBar.fillAmount = 0;
        StarsCount = 0;
        _winingCheckmark.SetActive(false);
        _pluses[0].gameObject.SetActive(false);
        _pluses[1].gameObject.SetActive(false);
        _counts[0].text = string.Empty;
        _counts[1].text = string.Empty;        
    }

    public override void Init()
    {
        base.Init();
        ResetForm();
    }

    /// <summary>
    /// Full redraw from GameRules and GameController, and it also clears any booster selection; the
    /// loss parameter is not read.
    /// </summary>
    public void UpdateView(bool loss = false)
    {
        GameRules gameRules = GameRules.I;
        int levelNumber = GameController.I.CurrentLevel;
        BoosterManager.SelectedBoosterIndex = -1;
        // Displayed score is the collected count times ten, so 12 collected shows as 120.
        _score.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Score) + 
            TurnEvents.ScoresCollected * 10;

        StarsCount = gameRules.GetStars();
        _moveCounter.text = gameRules.MovesLeft().ToString();
        _level.text = levelNumber.ToString();
        GameCondition gameCondition = gameRules.VictoryCondition;
        ProgressCount = gameCondition.GetProgress();
        _taskIcon.sprite = ResourseManager.GetSprite(gameRules.LevelSettings.TaskIcon);
        for (int i = 0; i < _boosterContainers.Count; i++)
        {
            _boosterIcons[i].sprite = ResourseManager.GetSprite(BoosterManager.Boosters[i].GetIconName());
            // A booster whose Count is -1 has its whole container hidden.
            _boosterContainers[i].SetActive(BoosterManager.Boosters[i].Count != -1);
        }

        // Chocolate levels get no task icon wobble.
        if (gameRules.LevelType != LevelType.Chocolate)
            StartTaskIconAnimation();
    }

    public void UpdateMovesCounter(bool withEffect)
    {
        // A result of -1 leaves the current text in place.
        int movesLeft = GameController.I.GameRules.MovesLeft();
        if (movesLeft != -1)
            _moveCounter.text = movesLeft.ToString();

        if (withEffect)
        {
        }
    }

    /// <summary>
    /// withEffect is not read; the bar and star markers are redrawn from the current score.
    /// </summary>
    public void UpdateScoresCounter(bool withEffect)
    {
        GameRules gameRules = GameController.I.GameRules;
        _score.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Score) + " " + 
            TurnEvents.ScoresCollected * 10;

        StarsCount = gameRules.GetStars();
        GameCondition gameCondition = gameRules.VictoryCondition;
        if (TurnEvents.ScoresCollected > 0)
        {
            // Fill fraction is score over the third star threshold, so 150 collected with a
            // threshold of 300 gives 0.5; a new tween is capped at 1.
            float amount = (float)TurnEvents.ScoresCollected / gameRules.LevelSettings.StarsCondition[2];
            float filledValue = amount > 1 ? 1 : amount;
            // While a fill tween is still running its end value is changed in place instead of
            // starting a second tween on the same bar.
            if (ScoreProgressMovingTween != null) 
            {
                ScoreProgressMovingTween.ChangeEndValue(amount);
            }
            else
            {
                ScoreProgressMovingTween =
                    DOTween.To(() => _scoreProgressBar.fillAmount,
                               (float value) => { _scoreProgressBar.fillAmount = value; },
                               filledValue, 0.5f)
                               .SetEase(Ease.InOutExpo)
                               .OnComplete(ScoreProgressMovingIsCompleted);
            }
        }
        else
        {
            // With no score yet the bar is emptied and the first two star markers are placed by
            // their thresholds; thresholds 100, 200, 300 put them at x anchors 0.333 and 0.667,
            // and the third stays at its current anchor.
            ProgressCount = -1;
            _scoreProgressBar.fillAmount = 0;
            List<int> starConds = gameRules.LevelSettings.StarsCondition;
            _starsContainers[0].anchorMin  = new Vector2((float)starConds[0] / starConds[2], _starsContainers[0].anchorMin.y);
            _starsContainers[0].anchorMax = new Vector2((float)starConds[0] / starConds[2], _starsContainers[0].anchorMax.y);
            _starsContainers[1].anchorMin = new Vector2((float)starConds[1] / starConds[2], _starsContainers[1].anchorMin.y);
            _starsContainers[1].anchorMax = new Vector2((float)starConds[1] / starConds[2], _starsContainers[1].anchorMax.y);
        }
    }

    public Tweener ScoreProgressMovingTween { get; set; }
    /// <summary>
    /// Clearing the tween reference lets the next score update start a fresh tween.
    /// </summary>
    private void ScoreProgressMovingIsCompleted()
    {
        ScoreProgressMovingTween = null;
    }

    public void UpdateProgressCounter(int value, bool withEffect)
    {
        GameCondition gameCondition = GameController.I.GameRules.VictoryCondition;
        if (gameCondition != null)
        {
            ProgressCount = value;

            // No particle effect while the game is stopping, when the effect is missing, or once
            // the checkmark shows the goal as reached.
            if (GameController.I.StopGameInProgress || _taskEffect == null ||
                _winingCheckmark.activeSelf) return;
            ShowTaskProgressEffect();
        }
        else ProgressCount = -1;

    }

    private void ShowTaskProgressEffect()
    {
        // After the level finishes the effect only plays if the checkmark is showing.
        if (TurnEvents.IsLevelFinished && !_winingCheckmark.activeSelf)
            return;
        // Stopping a running effect first makes Play restart it from the beginning, unless the
        // form reports IsMoving.
        if (!_taskEffect.isStopped && !IsMoving)
            _taskEffect.Stop();
        _taskEffect.Play();
    }

    public override void OnBackButton()
    { 
        MenuOpenerFormUI.OnClicked(false);
    }

    /// <summary>
    /// Ignored outside the Player game state. With stock, an active button with no selection
    /// becomes the selected booster and is dimmed, and clicking the selected, dimmed one again
    /// deselects it and asks BoosterManager to reactivate boosters. With zero stock and no
    /// selection it opens the buy form; negative counts do nothing.
    /// </summary>
    private void OnBoosterClicked(int index)
    {
        GuiManager gm = GuiManager.Instance;    
        if (GameController.I.GameState != GameState.Player)return;
        if (BoosterManager.Boosters[index].Count > 0)
        {
            if (_boosterIsActive[index] && BoosterManager.SelectedBoosterIndex == -1)
            {
                BoosterManager.SelectedBoosterIndex = index;
                SetBoosterActivity(index, false);
                GameField.I.OnBoosterSelected();
            }
            else if (!_boosterIsActive[index] && BoosterManager.SelectedBoosterIndex == index)
            {
                BoosterManager.SelectedBoosterIndex = -1;
                BoosterManager.TryActivateBoosters();
            }
        }
        else
        {
            if (BoosterManager.SelectedBoosterIndex == -1 && BoosterManager.Boosters[index].Count == 0)
            {
                gm.GuiBuyBoosterForm.UpdateView(BoosterManager.Boosters[index]);
                // Focus is dropped and BackForm set so the buy form can return here; the gold
                // display and buy form are shown only after the menu opener has finished hiding.
                SetFocus(false);
                gm.GuiBuyBoosterForm.BackForm = this;
                gm.GuiMenuOpener.Hide(() => gm.ShowOnlyGold(() => gm.GuiBuyBoosterForm.Show()));
                SetBoosterActivity(false);
            }
        }
    }

    /// <summary>
    /// Shows the plus icon at zero stock and the count text above zero. Dimming multiplies all four
    /// color channels by 0.7, so alpha also drops to 0.7.
    /// </summary>
    public void SetBoosterActivity(int index, bool state)
    {
        int countInt = BoosterManager.Boosters[index].Count;
        _pluses[index].gameObject.SetActive(countInt == 0);
        _counts[index].text = (countInt > 0) ? countInt.ToString() : string.Empty;
        _boosterIsActive[index] = state;
        if (index == -1)
        {
            _boosterIcons[index].color = new Color(0, 0, 0, 0.5f);
        }
        else
        {
            _boosterIcons[index].color = state ? Color.white : 0.7f * Color.white;
        }
    }

    public void SetBoosterActivity(bool state)
    {
        // Applies the same state to every booster, last index first.
        for (int i = _boosterIsActive.Count - 1; i >= 0; i--)
        {
            SetBoosterActivity(i, state);
        }
    }

    public string GetProgressCountText()
    {
        return _progressCountTextCache;
    }

    public Sprite GetTaskIconSprite()
    {
        return _taskIcon.sprite;
    }

    /// <summary>
    /// The form is reset before the base hide coroutine runs to completion.
    /// </summary>
    protected override System.Collections.IEnumerator OnHideAnimationFinish()
    {
        ResetForm();
        yield return StartCoroutine(base.OnHideAnimationFinish());
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();
        // Tutorials are checked only once the HUD has finished appearing.
        GuiManager.Instance.TryShowTutorial();
    }

    private void StartTaskIconAnimation()
    {
        Transform iconTransform = _taskIcon.transform;
        // SetAs applies infinite loops and the OutBack ease to the whole sequence, so the wobble
        // repeats until killed.
        TweenParams loop = new TweenParams().SetLoops(-1).SetEase(Ease.OutBack);
        // One cycle tilts to 5 degrees, back to 0, to -5, back to 0, then holds still for 2
        // seconds, 5.2 seconds in total.
        _taskIconSequence = DOTween.Sequence()
            .Append(iconTransform.DOLocalRotate(new Vector3(0, 0, 5), 0.8f)).SetAs(loop)
            .Append(iconTransform.DOLocalRotate(new Vector3(0, 0, 0), 0.8f))
            .Append(iconTransform.DOLocalRotate(new Vector3(0, 0, -5), 0.8f))
            .Append(iconTransform.DOLocalRotate(new Vector3(0, 0, 0), 0.8f))
            .Append(iconTransform.DOLocalRotate(new Vector3(0, 0, 0), 2));
    }

    public void StopTaskIconAnimation()
    {
        // Kill(false) stops without jumping to the end, so the rotation is reset by hand to leave
        // the icon upright.
        _taskIconSequence.Kill(false);
        _taskIcon.transform.localRotation = Quaternion.identity;
    }
}
