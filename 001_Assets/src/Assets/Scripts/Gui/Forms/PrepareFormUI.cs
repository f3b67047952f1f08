/*
 * Shows the screen before a level starts. It displays the level number, the saved stars, the best
 * score and the goal text, and it offers a Play button. Child names and init actions are merged
 * with the base class sets and bind the labels, button, mask and stars. OnShow refills every label
 * from the controllers each time the form opens. The show and hide animation hooks switch the
 * background mask on and off and control when Play can be pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PrepareFormUI : FriendsFormUI {

  [SerializeField] private Image _backgroundMask;

  private Text _levelCaption;                    //	Номер уровня
  private Text _bestScoresCaption;               //	Лучшие очки
  private Text _taskText;
  private Button _btnPlay;
  [SerializeField] private Text _tagPrepare;
  [SerializeField] private Text _playText;
  [SerializeField] private Text _highscoreTagText;

  private StarsManager _mStars;


  /// <summary>
  /// These are merged with the base class names. btnClose has no init entry here and appears only
  /// in the click dictionary.
  /// </summary>
  private readonly string[] _childrenNames = new string[] {
                                                 "btnPlay",       // img	Кнопка старта уровня
												 "PreparePanel",
												 "LevelCaption",
												 "BestScoresCaption",
												 "BackgroundMask",
                                                 "Stars",
												 "TaskText",
                                                 "btnClose",
    };

  private readonly Dictionary<string, FrameAction<PrepareFormUI>> _childrenEventInitDict =
    new Dictionary<string, FrameAction<PrepareFormUI>> {
      { "PreparePanel",    (form, child) => { form.Panel = child; } },
      { "LevelCaption",    (form, child) => { form._levelCaption = child.GetComponent<Text>(); } },
      { "BestScoresCaption",    (form, child) => { form._bestScoresCaption = child.GetComponent<Text>(); } },
      { "TaskText",    (form, child) => { form._taskText = child.GetComponent<Text>(); } },
      { "btnPlay",    (form, child) => { form._btnPlay = child.GetComponent<Button>(); } },
      { "BackgroundMask",    (form, child) => { form._backgroundMask = child.GetComponent<Image>(); form._backgroundMask.gameObject.SetActive(false); } },
      { "Stars",    (form, child) => { form._mStars = form.GetComponentInChildren<StarsManager>(); form._mStars.fantasmal = false; form._mStars.Init(); } },
    };

  /// <summary>
  /// Click actions are not merged with the base class set, unlike the names and init actions. The
  /// first key holds two child names joined by a comma, so the mask and the close button both call
  /// OnBackButton.
  /// </summary>
  private readonly Dictionary<string, FrameAction<PrepareFormUI>> _childrenEventDict =
    new Dictionary<string, FrameAction<PrepareFormUI>> {
      { "BackgroundMask,btnClose",    (form, child) => { form.OnBackButton(); } },
      { "btnPlay",    (form, child) => { form.StartPlayLevel(); } },
    };

  protected override bool UseTags { get { return true; } }

  protected override string[] ChildrenNames {
    get { return base.ChildrenNames.Union(_childrenNames); }
  }

  protected override Dictionary<string, FrameAction> ChildrenEventInitDict {
    get { return base.ChildrenEventInitDict.Union(_childrenEventInitDict); }
  }

  protected override Dictionary<string, FrameAction> ChildrenEventDict {
    get { return _childrenEventDict.ConvertFDType(); }
  }

  protected override void OnAllChildrenInitialized() {
    InitPanel(null, true);
  }

  /// <summary>
  /// Every label is filled before base.OnShow runs. For level 7 the caption is the localized Level
  /// word, a space and 7, and the score line is the BestScore word, a colon, a space and the saved
  /// score for level 7.
  /// </summary>
  public override void OnShow() {
    if (Panel) {
      Panel.SetActive(true);
    }
    
    _tagPrepare.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Prepare);
    _playText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Play);
    _highscoreTagText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Highscore);
    
    int curLevel = GameController.I.CurrentLevel;

    _levelCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Level) + " " + curLevel;
    // The star count is reset before the level's saved stars are assigned.
    _mStars.ResetCount();
    _mStars.StarsCount = LevelsController.GetStars(GameController.I.CurrentLevel);
    _bestScoresCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BestScore) + ": " + LevelsController.GetLevelScoreForUser(curLevel);
    _taskText.text = GameRules.I.LevelSettings.GoalText();

    base.OnShow();
  }

  private void StartPlayLevel() {
    GuiManager.Instance.StartPlayLevel(this);
  }

  /// <summary>
  /// Closing does not call ShowMap directly; it passes ShowMap to Hide.
  /// </summary>
  public override void Close() {
    Hide(GuiManager.Instance.ShowMap);
  }

  protected override void OnShowAnimationStart() {
    base.OnShowAnimationStart();

    _backgroundMask.gameObject.SetActive(true);
  }

  /// <summary>
  /// Play becomes interactable only when the show animation finishes, and OnHideAnimationStart
  /// disables it as soon as hiding begins.
  /// </summary>
  protected override void OnShowAnimationFinish() {
    base.OnShowAnimationFinish();

    _btnPlay.interactable = true;
  }

  protected override void OnHideAnimationStart() {
    base.OnHideAnimationStart();

    _btnPlay.interactable = false;
  }

  /// <summary>
  /// The mask starts hidden at init and is turned on at show start. It is hidden again here, and
  /// then the base hide coroutine is started and awaited.
  /// </summary>
  protected override IEnumerator OnHideAnimationFinish() {
    _backgroundMask.gameObject.SetActive(false);

    yield return StartCoroutine(base.OnHideAnimationFinish());
  }

}
