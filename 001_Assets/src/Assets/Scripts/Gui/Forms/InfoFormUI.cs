/*
 * Shows a short-lived message panel. It binds its panel and background mask by child name, and
 * fills its win, no-moves and shuffling texts from localization each time it is shown. After the
 * show animation ends it waits LifeTime seconds, then closes itself and invokes OnCloseCb.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class InfoFormUI : FormUI
{
    [SerializeField]
    private Text _youWin;

    [SerializeField]
    private Text _noposibleMoves;

    [SerializeField]
    private Text _shuffling;

    [SerializeField]
    private Image _backgroundMask;

    public TweenCallback OnCloseCb;
    public float LifeTime;

    private readonly string[] _childrenNames;
    /// <summary>
    /// Keyed by the same names as _childrenNames; each action receives the form and the matching
    /// child and wires that child into the form.
    /// </summary>
    private readonly Dictionary<string, FrameAction<InfoFormUI>> _childrenEventInitDict;

    public InfoFormUI()
    {
        LifeTime = 1f;
        _childrenNames = new[] { "InfoPanel", "BackgroundMask" };
        _childrenEventInitDict = new Dictionary<string, FrameAction<InfoFormUI>>
        {
            {
                "InfoPanel",
                 (form, child) =>
                 {
                     form.Panel = child;
                 }
            },
            {
                "BackgroundMask",
                 (form, child) =>
                 {
                     form._backgroundMask = child.GetComponent<Image>();
                     // The mask starts hidden as soon as it is bound.
                     form._backgroundMask.gameObject.SetActive(false);
                 }
            },

        };
    }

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
            // Adapts the typed per-form actions to the untyped FrameAction dictionary the base
            // class expects.
            return ConvertFDType(_childrenEventInitDict);
        }
    }

    protected override void OnAllChildrenInitialized()
    {
        InitPanel();

    }


    public override void OnShow()
    {
        if (_youWin != null)
        {
            _youWin.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.YouWin);
        }

        if (_noposibleMoves != null)
        {
            _noposibleMoves.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NoPossibleMoves);
        }

        if (_shuffling != null)
        {
            _shuffling.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Shuffling);
        }
        base.OnShow();
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();
        // Schedules OnTimeout LifeTime seconds after the show animation finishes; with the default
        // of 1, that is one second later.
        var x = DOTween.Sequence().InsertCallback(LifeTime, OnTimeout);
    }

    private void OnTimeout()
    {
        // If the form is still animating when the timer fires, Close is skipped, but OnCloseCb is
        // still invoked.
        if (!IsMoving)
        {
            Close();
        }

        if (OnCloseCb != null)
        {
            OnCloseCb();
        }
    }

    /// <summary>
    /// Left empty, so the back key cannot dismiss the message early.
    /// </summary>
    public override void OnBackButton()
    {
    }
}
