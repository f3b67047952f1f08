/*
 * Runs the victory form shown after a level is won. Child objects are found by name and wired
 * through dictionaries. The name list and setup dictionary are joined with the base form's, while
 * the click dictionary holds only this form's handlers. On show, it fills in the localized
 * captions, the stars and the score, and picks what the next button does: start the next level,
 * return to the map, or stay hidden on level 180. Hiding always ends the game through the
 * controller, and the background mask is visible only between the start of the show animation and
 * the end of the hide animation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Pairs a candy color with a sprite, serializable so Unity can store and edit it.
/// </summary>
[System.Serializable]
public class LChainElement {
    [SerializeField]
    public CandyColor color;

    [SerializeField]
    public Sprite sprite;
}

public class WinFormUI : FriendsFormUI {

    [SerializeField]
    private Image _backgroundMask;

    private Text _levelCaption;
    private Text _scoresCaption;
    
    [SerializeField]
    private Text _youWinText;
    
    [SerializeField]
    private Text _highScoreText;
    private StarsManager _mStars;
    
    private Button _btnNext;
    public OrderedElementUI[] orderedElements = new OrderedElementUI[4];

    readonly string[] _childrenNames = new string[] { 
        "btnNext","WinPanel", "LevelCaption", "ScoresCaption", "BackgroundMask","Stars", "btnClose"
    };

    readonly Dictionary<string,FrameAction<WinFormUI>> _childrenEventInitDict = new Dictionary<string,FrameAction<WinFormUI>>{
        {"WinPanel", (form,child) => form.Panel=child },
        {"LevelCaption", (form,child) => form._levelCaption=child.GetComponent<Text>() },
        {"ScoresCaption", (form,child) => form._scoresCaption=child.GetComponent<Text>() },
        {"btnNext", (form,child) => form._btnNext=child.GetComponent<Button>() },
        {"BackgroundMask", (form,child) => {
            form._backgroundMask=child.GetComponent<Image>();
            // The mask starts hidden and is shown only when the show animation starts.
            form._backgroundMask.gameObject.SetActive(false);
        }},
        {"Stars", (form,child) =>{
            // Searches the whole form rather than the matched child, so the first StarsManager
            // below the form is used; fantasmal is set before Init.
            form._mStars=form.GetComponentInChildren<StarsManager>();
            form._mStars.fantasmal = false;
            form._mStars.Init();
        }}
    };

    readonly Dictionary<string,FrameAction<WinFormUI>> _childrenEventDict = new Dictionary<string,FrameAction<WinFormUI>> {
        {"BackgroundMask,btnClose", (form,child) => form.OnBackButton()},
        {"btnNext", (form,child) => form.NextLevel()}
    };

    protected override bool UseTags { get { return true; } }
    protected override string[] ChildrenNames { get { return Union(base.ChildrenNames, _childrenNames); } }
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return Union(base.ChildrenEventInitDict, _childrenEventInitDict); } }
    /// <summary>
    /// Unlike names and setup actions, click handlers are not joined with the base form's.
    /// </summary>
    protected override Dictionary<string, FrameAction> ChildrenEventDict { get { return ConvertFDType(_childrenEventDict); } }

    protected override void OnAllChildrenInitialized() {
        InitPanel(null, true);
    }

    public override void OnShow() {
        if (Panel) Panel.SetActive(true);

        _youWinText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.YouWin);
        _highScoreText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Highscore);

        int level = GameController.I.CurrentLevel;
        _levelCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Level) + " " + level;

        _mStars.ResetCount();
        _mStars.StarsCount = GameRules.I.GetStars();

        // The shown score is ten times the collected count, so 45 collected displays the score
        // word followed by 450.
        _scoresCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Score) + " " + TurnEvents.ScoresCollected*10;

        // Re-enabled on every show because a previous showing of level 180 leaves it hidden.
        _btnNext.gameObject.SetActive(true);

        var IsLastLevel = level == 180; 
        if(IsLastLevel)
            _btnNext.gameObject.SetActive(false);
        else
        if (LevelsController.IsLevelOpened(level + 1) && Levels.DoesLevelExist(level + 1)) {
            _btnNext.GetComponentInChildren<Text>().text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Next);
            _childrenEventDict["btnNext"] = (form, child) => form.NextLevel();
        }
        else {
            _btnNext.GetComponentInChildren<Text>().text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.GoToMap);
            _childrenEventDict["btnNext"] = (form, child) => form.Close();
        }

        // Runs last, so the captions and the replaced button handler are already set when the base
        // form shows.
        base.OnShow();
    }

    public override void OnHide() {
        // Runs on any hide, whether the player moves on or goes back to the map.
        GameController.I.OnEndOfGame();
    }

    void NextLevel(Button btn = null) {
        Hide(() => {
            // Starts after the hide finishes; if the next level cannot start, the map is shown
            // instead.
            var startSucceed = GameController.I.StartNextLevel();
            if (!startSucceed) GuiManager.Instance.ShowMap();
        });
    }

    public override void Close() {
        Hide(GuiManager.Instance.ShowMap);
    }

    void GoToUnlockForm(Button btn = null) {
        Hide(GuiManager.Instance.ShowMap);
    }

    public void AddRewardForVictory(int level, int stars) {
    }

    protected override void OnShowAnimationStart() {
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }

    protected override IEnumerator OnHideAnimationFinish() {
        _backgroundMask.gameObject.SetActive(false);
        // The mask is hidden before the base hide steps run, and this routine waits for them to
        // complete.
        yield return StartCoroutine(base.OnHideAnimationFinish());
    }
}
