/*
 * Shows the player's lives count and refill timer, and opens the buy-lives flow when its click
 * mask is pressed. The init actions store the Text and GameObject references of the named
 * children, and the event table routes the "ClickMask" child to a static handler. The lives count
 * is kept in a static field so the timer text can show "max" at five lives. Clicks stay disabled
 * from the tap until the whole chain of forms has finished, and they are restored whenever the
 * show animation finishes.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LivesFormUI : FormUI, ILivesGoldPanel
{
    private Text _livesCount;
    private Text _timeLeft;
    private GameObject _plus;
    private static int _lives;
    private GameObject _clickMask;

    private readonly string[] _childrenNames;
    private readonly Dictionary<string, FrameAction<LivesFormUI>> _childrenEventInitDict;
    private readonly Dictionary<string, FrameAction<LivesFormUI>> _childrenEventDict;

    protected override string[] ChildrenNames
    {
        get { return _childrenNames; }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return ConvertFDType(_childrenEventInitDict); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return ConvertFDType(_childrenEventDict); }
    }

    public LivesFormUI()
    {
        _childrenNames = new string[] { "LivesPanel", "LivesCount", "TimeLeft", "ClickMask", "Plus" };
        _childrenEventInitDict = new Dictionary<string, FrameAction<LivesFormUI>>
                                     {
                                          {"LivesPanel", (form, child) =>
                                              {
                                                  form.Panel = child;
                                              }},

                                         {"LivesCount", (form, child) =>
                                                            {
                                                                form._livesCount = child.GetComponent<Text>();
                                                            }},
                                         

                                         {"TimeLeft", (form, child) =>
                                                            {
                                                                form._timeLeft = child.GetComponent<Text>();
                                                            }},
                                         
                                         
                                         {"ClickMask", (form, child) =>
                                                            {
                                                                form._clickMask = child;
                                                            }},
                                         

                                         {"Plus", (form, child) =>
                                                            {
                                                                form._plus = child;
                                                                
                                                            }},
                                         
                                         
                                         


                                     };
        // Only the ClickMask child has a runtime event; the handler ignores form and child and
        // runs the static LivesButtonClicked.
        _childrenEventDict = new Dictionary<string, FrameAction<LivesFormUI>>
                                 {
                                     {"ClickMask", (form, child) =>
                                                       {
                                                           LivesButtonClicked();
                                                       }},
                                     
                                     
                                     
                                 };
    }

    public override bool Focusable
    {
        get
        {
            return false;
        }
    }

    protected override void OnAllChildrenInitialized()
    {
        InitPanel(null, true);
    }


    public void ShowTimer(bool show)
    {
    }

    public void UpdateLivesCounter(int lives)
    {
        // Updates are skipped while the panel is inactive or before the LivesCount child has been
        // bound, and in that case _lives is not stored either.
        if (!gameObject.activeInHierarchy || _livesCount == null) return;

        _lives = lives;

        _livesCount.text = lives.ToString();



    }

    public void UpdateLivesTimer(string timeLeft)
    {
        if (!gameObject.activeInHierarchy || _timeLeft == null) return;

        // With _lives equal to 5 the text is "max" regardless of timeLeft; any other stored count
        // shows timeLeft as given, so the result depends on the last value passed to
        // UpdateLivesCounter.
        _timeLeft.text = _lives == 5 ? "max" : timeLeft;
    }

    public void UpdateCoinsCounter()
    {

    }

    private static void LivesButtonClicked()
    {
        GuiManager gm = GuiManager.Instance;

        
        // Clicks are ignored unless the map form has focus.
        if (!gm.GuiMapForm.HasFocus) return;

        // The mask on the shared GuiLivesForm is turned off before the buy-lives form opens, which
        // blocks further taps until the innermost callback turns it back on.
        gm.GuiLivesForm.EnableClick(false);
        // Each step waits for the previous step's callback: the buy-lives form is shown on top,
        // then the promo opener is hidden, then the menu opener is hidden, then lives and gold are
        // shown.
        gm.ShowFormOnTop(gm.GuiBuyLivesForm, () =>
        {
            gm.PromoOpenerForm.Hide(() =>
            {
                gm.GuiMenuOpener.Hide(() =>
                {
                gm.ShowLivesAndGold(() =>
                {
                    gm.GuiLivesForm.EnableClick(true);
                });
            });
            });
        });

    }



    public void EnableClick(bool state)
    {
        _clickMask.SetActive(state);
    }

    /// <summary>
    /// These empty overrides do not call base, so the base animation-start behavior does not run
    /// for this panel.
    /// </summary>
    protected override void OnShowAnimationStart()
    {
    }


    protected override void OnHideAnimationStart()
    {
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();
        // Click is restored after the base finish handling of each completed show.
        EnableClick(true);
    }


}
