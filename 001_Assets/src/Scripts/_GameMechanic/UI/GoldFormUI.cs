/*
 * Binds the gold panel's named child objects and shows the coin count. Handlers in the init
 * dictionary store the child references, and a ClickMask click starts the buy-coins flow. Once
 * every child is bound, the panel is initialised. UpdateCoinsCounter copies CoinsManager.Coins
 * into the text. A click disables the mask, and after chained show and hide callbacks the
 * buy-coins form opens and the mask is re-enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GoldFormUI : FormUI, ILivesGoldPanel
{
    private Text _goldCount;

    private GameObject _plus;

    private GameObject _clickMask;

    public GoldFormUI()
    {
        // Each name here has a handler in _childrenEventInitDict, but only ClickMask has one in
        // _childrenEventDict.
        _childrenNames = new[]
        {
            "GoldPanel",
            "GoldCount",
            "ClickMask",
            "Plus"
        };

        // These handlers keep references for later calls; GoldCount stores its Text component, not
        // the GameObject.
        _childrenEventInitDict = new Dictionary<string, FrameAction<GoldFormUI>>
        {
            {
                "GoldPanel",
                (form, child) =>
                {
                    form.Panel = child;

                }
            },
            {
                "GoldCount",
                (form, child) => { form._goldCount = child.GetComponent<Text>(); }
            },
            {
                "ClickMask",
                (form, child) =>
                {
                    form._clickMask=child;
                }
            },
            {
                "Plus",
                (form, child) => { form._plus = child; }
            },
        };

        // ClickMask is the only child given an event handler, and it routes to GoldButtonClicked.
        _childrenEventDict = new Dictionary<string, FrameAction<GoldFormUI>>
        {
            {
                "ClickMask",
                (form,child) =>
                {
                    form.GoldButtonClicked();
                }
            },
        };
    }


    public override bool Focusable
    {
        get
        {
            return false;
        }
    }


    protected override bool _haveAnimationIndex
    {
        get
        {
            return true;
        }
    }

    private readonly string[] _childrenNames;

    protected override string[] ChildrenNames
    {
        get
        {
            return _childrenNames;
        }
    }

    private readonly Dictionary<string, FrameAction<GoldFormUI>> _childrenEventInitDict;

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get
        {
            // ConvertFDType exposes the typed handlers through the base class's untyped
            // FrameAction dictionary.
            return _childrenEventInitDict.ConvertFDType();
        }
    }

    private readonly Dictionary<string, FrameAction<GoldFormUI>> _childrenEventDict;
    
    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get
        {
            return _childrenEventDict.ConvertFDType();
        }
    }

    protected override void OnAllChildrenInitialized()
    {
        // Runs after every child reference, including _goldCount and _clickMask, has been
        // assigned.
        InitPanel(null, true);
    }

    public void ShowTimer( bool show ) {
    }

    public void UpdateLivesCounter( int lives ) {
    }

    public void UpdateLivesTimer( string timeLeft ) {
    }

    public void UpdateCoinsCounter()
    {
        // The update is skipped while the form is inactive or before GoldCount is bound, so the
        // text stays stale until a later call.
        if (!gameObject.activeInHierarchy || _goldCount == null)
            return;

        _goldCount.text = CoinsManager.Coins.ToString();
    }

    private void GoldButtonClicked()
    {
        if (SocialAPIHelper.InternetIsAvailable)
        {
            var gm = GuiManager.Instance;


            // This returns before the mask is disabled, so clicking stays enabled when the map
            // form is not active.
            if (!gm.GuiMapForm.IsActive)
                return;

            // The mask stays off for the whole chain and is turned back on only in the last
            // callback.
            EnableClick(false);

            // ReSharper disable once ImplicitlyCapturedClosure
            gm.ShowOnlyGold(() =>
            {
                // ReSharper disable once ImplicitlyCapturedClosure
                gm.GuiMenuOpener.Hide(() =>
                {
                    // ReSharper disable once ImplicitlyCapturedClosure
                    gm.ShowFormInFront(gm.GuiBuyCoinsForm,gm.TopForm,()=>
                    {
                        EnableClick(true);
                    }
                        );
                });
            });
        }
        else
            MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.YouNeedICToBuy));
    }

    public void EnableClick(bool state)
    {
        _clickMask.SetActive(state);
    }

    #region Show Hide

    protected override void OnShowAnimationStart()
    {
    }

    protected override void OnHideAnimationStart()
    {
    }

    #endregion
}
