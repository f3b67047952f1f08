/*
 * Runs the out-of-moves screen, showing the level caption and a tooltip about the loss and
 * offering a paid continue. When a coin spend succeeds, the move counter is adjusted, the form
 * hides and play resumes. Closing instead raises OnRealLoss, ends the game and then brings up the
 * restart form. The tooltip is cleared on close and refilled in OnShow only when empty, so text
 * set earlier by SetTooltip or ShowPlayOnButton carries into the next show. The buy button,
 * background mask and gold-form clicks are switched around the show and hide animations.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class LossFormUI : FormUI
{
    /// <summary>
    /// Although serialized, this field is replaced during init by the Image on the "BackgroundMask"
    /// child, which is hidden at that point.
    /// </summary>
    [SerializeField]
    private Image _backgroundMask;
    
    private Text _levelCaption, _tooltip, _price;
    private Button _btnBuyMoves;

    [SerializeField]
    private Text _buyText, _noMoves;

    /// <summary>
    /// Raised from Close before the end-of-game sequence, and only when a handler is attached.
    /// </summary>
    public SimpleEvent OnRealLoss;

    public delegate void SimpleEvent();

    /// <summary>
    /// Each level type maps to four localization keys: [0] is the message for counts above 3, [1]
    /// is a format that takes the count and a verb phrase, [2] is the phrase for exactly one, and
    /// [3] is the phrase for other counts. SetTooltip depends on this order.
    /// </summary>
    readonly Dictionary<LevelType, string[]> LossMsgs = new Dictionary<LevelType, string[]>
    {
        {
            LevelType.Bottles, new[]
                               {
                                   LocalizationKeys.HaveNoPoppedBottles, LocalizationKeys.OnlyBottleLeft,
                                   LocalizationKeys.Is, LocalizationKeys.AreS
                               }
            },
        {
            LevelType.FrozenBears, new[]
                                   {
                                       LocalizationKeys.NoFoundBears, LocalizationKeys.BearLeftFind,
                                       LocalizationKeys.Is, LocalizationKeys.AreS
                                   }
            },
        {
            LevelType.JellyBears, new[]
                                  {
                                      LocalizationKeys.PulledJellyBears, LocalizationKeys.BearLeftPull,
                                      LocalizationKeys.Is, LocalizationKeys.AreS
                                  }
            },
        {
            LevelType.Chocolate, new[]
                                 {
                                     LocalizationKeys.NoCollectedChocolate, LocalizationKeys.PieceLeftCollect,
                                     LocalizationKeys.OfChocolateIs, LocalizationKeys.ChocolateAre
                                 }
            },
        {
            LevelType.HoneyBears, new[]
                                  {
                                      LocalizationKeys.NoSavedHoneyBears, LocalizationKeys.OnlyLeft,
                                      LocalizationKeys.HoneyBearIs, LocalizationKeys.HoneyBearsAre
                                  }
            }
        ,
        {
            LevelType.Gum, new[]
                           {
                               LocalizationKeys.NoCollectedGum, LocalizationKeys.PieceLeftCollect,
                               LocalizationKeys.OfGumIs, LocalizationKeys.OfGumAre
                           }
            }
    };

    private readonly string[] _childrenNames;
    private readonly Dictionary<string, FrameAction<LossFormUI>> _childrenEventInitDict;
    private readonly Dictionary<string, FrameAction<LossFormUI>> _childrenEventDict;

    protected override string[] ChildrenNames
    {
        get
        {
            return _childrenNames;
        }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get
        {
            return ConvertFDType(_childrenEventInitDict);
        }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get
        {
            return ConvertFDType(_childrenEventDict);
        }
    }

    public LossFormUI()
    {
        _childrenNames = new string[] { "btnBuyMoves", "LossPanel", "LevelCaption", "Tooltip", "BackgroundMask", "Price", "btnClose" };
        _childrenEventInitDict = new Dictionary<string, FrameAction<LossFormUI>>
                                     {
                                          {"LossPanel", (form, child) =>
                                              {
                                                  form.Panel = child;
                                              }},

                                         {"LevelCaption", (form, child) =>
                                                            {
                                                                form._levelCaption = child.GetComponent<Text>();
                                                            }},
                                         

                                         {"Tooltip", (form, child) =>
                                                            {
                                                                form._tooltip = child.GetComponent<Text>();
                                                            }},

                                         {"Price", (form, child) =>
                                                    {
                                                        form._price = child.GetComponent<Text>();
                                                        form._price.text = Defines.PriceContinueGame.ToString();
                                                    }},

                                        {"btnBuyMoves", (form, child) =>
                                                           { form._btnBuyMoves = child.GetComponent<Button>(); }},

                                         {"BackgroundMask", (form, child) =>
                                                                {
                                                                    form._backgroundMask = child.GetComponent<Image>();
                                                                    form._backgroundMask.gameObject.SetActive(false);
                                                                }}

                                     };
        _childrenEventDict = new Dictionary<string, FrameAction<LossFormUI>>
                                 {
                                     {"btnClose", (form, child) =>
                                                       {
                                                           form.OnBackButton();
                                                       }},
                                    {"btnBuyMoves", (form, child) => {form.BuyOut();}}
                                 };
    }

    protected override void OnAllChildrenInitialized()
    {
        InitPanel(null, true);
    }

    public override void Init()
    {
        base.Init();
        // Writes the continue price again after base initialization, in addition to the write in
        // the Price child's init action.
        _price.text = Defines.PriceContinueGame.ToString();
    }

    public override void Close()
    {

        if (OnRealLoss != null)
        {
            OnRealLoss();
        }

        // The callback clears the tooltip so the next OnShow fetches a fresh loss tooltip, and it
        // resets the player form. The restart form is shown only after the hide completes.
        GameController.I.OnEndOfGame(() => { _tooltip.text = string.Empty; GuiManager.Instance.GuiPlayerForm.ResetForm(); Hide(() =>
        { GuiManager.Instance.RestartForm.Show(); });});
        
    }

    public void ShowPlayOnButton(bool show)
    {
        _btnBuyMoves.gameObject.SetActive(show);
        // When the button is hidden, the tooltip is set to the NoPossibleCombinations text,
        // wrapped at 25. Because this text is not empty, the next OnShow keeps it.
        if (!show)
            _tooltip.text = TextSplicer.SpliceFixed(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NoPossibleCombinations), 25);
    }


    private void BuyOut()
    {
        string product = CoinProducts.ContinueGame.ToString();
        // The lambda is passed as the action to run on a successful spend, with null for the other
        // callback.
        CoinsManager.TrySpend(product, Defines.PriceContinueGame, this,
        () =>
            {
                GAMessageManager.OnCoinsSpend(product, LevelsController.LastOpenedLevel);
                // After 5 is subtracted from GameRules.I.Moves, the new value is copied into
                // TurnEvents.MovesOnLastChocoGumCheck.
                GameRules.I.Moves -= 5;
                TurnEvents.MovesOnLastChocoGumCheck = GameRules.I.Moves;
                // Continue is passed as the hide callback, so play resumes only after the form has
                // finished hiding.
                Hide(GameController.I.Continue);
            }, null);
        
        // This runs right after TrySpend is called, whatever its outcome. OnShowAnimationFinish
        // and SetFocus(true) make the button interactable again.
        _btnBuyMoves.interactable = false;
    }


    public override void OnShow()
    {
        GuiManager.Instance.GuiPlayerForm.UpdateView(true);
        _noMoves.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NoMoves);
        _buyText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PlayOn);
        _levelCaption.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Level) + " " +
                      GameController.I.CurrentLevel;
        if (_tooltip.text == string.Empty)
            _tooltip.text = GameController.I.GameRules.GetLossTooltip();
    }

    public override void OnHide()
    {
        GuiManager.Instance.GuiPlayerForm.UpdateView(false);
    }

    protected override void OnShowAnimationStart()
    {
        // Gold-form clicks are turned off while the loss screen shows and turned back on only
        // after the base hide-finish coroutine completes.
        GuiManager.Instance.GuiGoldForm.EnableClick(false);
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }


    protected override IEnumerator OnHideAnimationFinish()
    {
        // The mask is hidden before the base coroutine is awaited, so it disappears before the
        // gold form regains clicks.
        _backgroundMask.gameObject.SetActive(false);
        yield return StartCoroutine(base.OnHideAnimationFinish());
        GuiManager.Instance.GuiGoldForm.EnableClick(true);
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();
        _btnBuyMoves.interactable = true;
    }

    protected override void OnHideAnimationStart()
    {
        base.OnHideAnimationStart();
        // The buy button is disabled as soon as hiding starts, so a purchase cannot begin during
        // the animation.
        _btnBuyMoves.interactable = false;
    }
    
    public void SetTooltip(float f)
    {
        // The indexer throws KeyNotFoundException for a level type that has no entry in LossMsgs.
        var msgs = LossMsgs[GameController.I.GameRules.LevelType];

        // Worked cases: f = 5 gives msgs[0]; f = 1 gives msgs[1] formatted with 1 and the msgs[2]
        // text; f = 2 gives msgs[1] with 2 and the msgs[3] text. The result is wrapped by
        // TextSplicer.Splice at 23.
        _tooltip.text = TextSplicer.Splice(
            f > 3
                ? LocalizationManager.Instance.GetStringByKey(msgs[0])
                : string.Format(LocalizationManager.Instance.GetStringByKey(msgs[1]), f,
                                (f == 1 ? LocalizationManager.Instance.GetStringByKey(msgs[2]) : LocalizationManager.Instance.GetStringByKey(msgs[3]))), 23);
    }

    public override void SetFocus(bool focus)
    {
        base.SetFocus(focus);
        if (focus)
            _btnBuyMoves.interactable = true;
    }
}
