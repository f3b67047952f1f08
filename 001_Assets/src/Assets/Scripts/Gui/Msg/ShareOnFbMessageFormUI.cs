/*
 * Shows a prompt to share on Facebook for bonus lives; its OK action is FacebookAPI.Post. The WP8,
 * iOS and Android checks let the form appear once per instance, and only while FacebookAPI reports
 * that extra lives for posting are available. BB10 never shows it. Its child name and child
 * actions are combined with the base form's, and the init action writes the bonus label. OnShow
 * fills the localized texts and then calls base.OnShow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ShareOnFbMessageFormUI : CustomMessageFormUI
{
    /// <summary>
    /// Set by the first platform check that returns true, so every later check on this instance
    /// returns false.
    /// </summary>
    private bool shareMessageShown = false;

    protected override Action OkActionInternal
    {
        get { return FacebookAPI.Post; }
    }

    private Text _livesBonusText;

    private readonly string[] _childrenNames = new string[]
    {
        "LivesBonusText"
    };

    private readonly Dictionary<string, FrameAction<ShareOnFbMessageFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<ShareOnFbMessageFormUI>>()
    {
        {"LivesBonusText", (form, child) =>
        {
            form._livesBonusText = child.GetComponent<Text>();
            // Concatenation gives the label the text "+2".
            form._livesBonusText.text = "+" + 2;
        }}
    };

    private readonly Dictionary<string, FrameAction<ShareOnFbMessageFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<ShareOnFbMessageFormUI>>()
    {
        {"LivesBonusText", (form, child) => { return; }},
    };

    [SerializeField]
    private Text _connectShare;

    [SerializeField]
    private Text _messageTextShare;

    [SerializeField]
    private Text _tagShare;

    [SerializeField]
    private Text _noThanksShare;
    
    protected override string[] ChildrenNames
    {
        // Enumerable.Union drops duplicates, so a name the base already lists appears once.
        get { return base.ChildrenNames.Union(_childrenNames).ToArray(); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        // Returns the base init table combined with this form's own entry.
        get { return Union(base.ChildrenEventInitDict, _childrenEventInitDict); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return Union(base.ChildrenEventDict, _childrenEventDict); }
    }

    protected override bool CheckShowWP8()
    {
        // A form that was already shown, or has no post bonus left, is not shown again.
        if (shareMessageShown || !FacebookAPI.ExtraLivesForPostAvailable())
        {
            return false;
        }

        shareMessageShown = true;
        return true;
    }

    protected override bool CheckShowIOS()
    {
        if (shareMessageShown || !FacebookAPI.ExtraLivesForPostAvailable())
        {
            return false;
        }

        shareMessageShown = true;
        return true;
    }

    protected override bool CheckShowAndroid()
    {
        if (shareMessageShown || !FacebookAPI.ExtraLivesForPostAvailable())
        {
            return false;
        }

        shareMessageShown = true;
        return true;
    }

    public override void OnShow()
    {
        // Localized texts are set on every show, before base.OnShow runs.
        _connectShare.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.OkTell);
        _tagShare.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Message);
        _messageTextShare.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.TellAboutThisGame);
        _noThanksShare.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NoThanks);
        
        base.OnShow();
    }

    protected override bool CheckShowBB10()
    {
        return false;
    }
}
