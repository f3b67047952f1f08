/*
 * Shows the restart-level dialog, binding its child objects by name and restarting the current
 * level when the player confirms. The name list and init table are merged with the base form's
 * ones, and each init entry stores a found child in a field. When shown, it fills localized
 * labels, the level caption and the task progress. The show and hide animation hooks switch the
 * background mask on and off and lock the restart button while the form is hiding, so restart can
 * only be pressed while the form is fully shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RestartFormUI : FriendsFormUI
{
    [SerializeField]
    private Image _backgroundMask;

    private Text _levelCaption;

    private Text _tooltip;

    private Button _btnRestart;

    private Image _taskIcon;

    private Text _progressCount;

    [SerializeField]
    private Text _tagRest;

    [SerializeField]
    private Text _labelRest;

    [SerializeField]
    private Text _retry;

    [SerializeField]
    private Text _highScore;

    private readonly string[] _childrenNames = new string[]
    {
        "RestartPanel"
       ,"LevelCaption"
       ,"Tooltip"
       ,"BackgroundMask"
       ,"btnClose"
       ,"btnRestart"
       ,"TaskIcon"
       ,"ProgressCount"
    };

    /// <summary>
    /// Each entry runs once for the child whose name matches its key and caches that child's
    /// component, so these fields stay null until initialization reaches them.
    /// </summary>
    private readonly Dictionary<string, FrameAction<RestartFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<RestartFormUI>>()
    {
        {
            "RestartPanel"
            ,(form, child) =>
             {
                 form.Panel = child;
             }
        },
        {
            "LevelCaption"
            ,(form, child) =>
             {
                 form._levelCaption = child.GetComponent<Text>();
             }
        },
        {
            "Tooltip"
            ,(form, child) =>
             {
                 form._tooltip = child.GetComponent<Text>();
             }
        },
        {
            "btnRestart"
            ,(form, child) =>
             {
                 form._btnRestart = child.GetComponent<Button>();
             }
        },
        {
            "BackgroundMask"
            ,(form, child) =>
             {
                 form._backgroundMask = child.GetComponent<Image>();
                 // The mask starts hidden; OnShowAnimationStart turns it on only when the form
                 // actually appears.
                 form._backgroundMask.gameObject.SetActive(false);
             }
        },
        {
            "TaskIcon"
            ,(form, child) =>
             {
                 form._taskIcon = child.GetComponent<Image>();
             }
        },
        {
            "ProgressCount"
            ,(form, child) =>
             {
                 form._progressCount = child.GetComponent<Text>();
             }
        },
    };

    /// <summary>
    /// The first key names both the background mask and the close button, so tapping outside the
    /// panel or on close runs the same back action.
    /// </summary>
    private readonly Dictionary<string, FrameAction<RestartFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<RestartFormUI>>()
    {
        {
            "BackgroundMask,btnClose"
            ,(form, child) =>
             {
                 form.OnBackButton();
             }
        },
        {
            "btnRestart"
            ,(form, child) => form.OnRestart()
        },
    };

    protected override bool UseTags
    {
        get { return true; }
    }

    protected override string[] ChildrenNames
    {
        get { return FrameUI.Union(base.ChildrenNames, _childrenNames); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return FrameUI.Union(base.ChildrenEventInitDict, _childrenEventInitDict); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        // Unlike the names and init tables, only this form's handlers are returned here, without
        // merging the base form's entries.
        get { return FrameUI.ConvertFDType(_childrenEventDict); }
    }

    protected override void OnAllChildrenInitialized()
    {
        // Runs after every child is bound, so Panel and the cached fields are set by the time
        // InitPanel is called.
        InitPanel(null, true);
    }

    /// <summary>
    /// The whole restart runs inside the hide callback, so the level starts only after this form
    /// has finished hiding.
    /// </summary>
    void OnRestart()
    {
        Hide(() =>
        {
            var gm = GuiManager.Instance;

            // If the level cannot start, the chain stops here and the restart form stays hidden
            // with no form shown after it.
            if (GameController.I.StartLevel(GameController.I.CurrentLevel) == false)
            {
                return;
            }
            
            // Remembering the map as the prepare form's back target lets the player return to the
            // map instead of this dialog.
            if (gm.GuiMapForm.IsActive)
            {
                gm.GuiPrepareForm.BackForm = gm.GuiMapForm;
            }
            
            // Each step waits for the one before: menu opener hides, then lives and gold, then the
            // prepare form shows.
            gm.GuiMenuOpener.Hide(() =>
            {
                gm.HideLivesAndGold(() => {
                    gm.GuiPrepareForm.Show();
                });
            });
        });
    }

    public override void OnShow()
    {
        _tagRest.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Restart);
        _labelRest.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.WantAgain);
        _retry.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Retry);
        _highScore.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Highscore);
        
        if(Panel)
        {
            Panel.SetActive(true);
        }

        // For level 7 the caption is the localized level word, a space, then "7".
        _levelCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Level)
                           + " " + GameController.I.CurrentLevel;

        _progressCount.text = PlayerFormUI.Instance.GetProgressCountText();
        _taskIcon.sprite = PlayerFormUI.Instance.GetTaskIconSprite();
        // Called last so the base show logic runs with every text and sprite already filled in.
        base.OnShow();
    }

    public override void Close()
    {
        // The map is shown only after the hide completes, as the callback of Hide.
        Hide(GuiManager.Instance.ShowMap);
    }

    protected override void OnShowAnimationStart()
    {
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }

    protected override IEnumerator OnHideAnimationFinish ()
    {
        _backgroundMask.gameObject.SetActive(false);
        // The mask is turned off before the base finish coroutine runs and this coroutine waits
        // for it to end.
        yield return StartCoroutine(base.OnHideAnimationFinish());
    }

	protected override void OnShowAnimationFinish ()
	{
		base.OnShowAnimationFinish ();
		_btnRestart.interactable = true;
	}

	protected override void OnHideAnimationStart ()
	{
		base.OnHideAnimationStart ();
		// Disabling at hide start blocks a second press during the hide that OnRestart starts.
		_btnRestart.interactable = false;
	}

    public override void SetFocus(bool focus)
    {
        base.SetFocus(focus);

        // Gaining focus re-enables the button, but losing focus leaves it as it was.
        if(focus)
        {
            _btnRestart.interactable = true;
        }
    }
}
