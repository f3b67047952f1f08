/*
 * Shows a message form that asks the player to connect to Facebook, and pressing OK starts a
 * Facebook login. It adds its own child name, init actions and event actions to the inherited
 * ones, so the base form also wires up the "FbBonusText" label. On WP8, iOS and Android the form
 * shows at most once per instance, and only while the one-time login reward is available and
 * friends are not yet collected. It never shows on BB10. OnShow fills in the localized texts
 * before the base show runs.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ConnectToFbMessageFormUI : CustomMessageFormUI
{
    /// <summary>
    /// Set by the first check that returns true, so every later check on this instance returns
    /// false.
    /// </summary>
    private bool fbIntroShown;

    protected override Action OkActionInternal
    {
        get
        {
            return
               () =>
               {
                   FacebookAPI.Login(null, RequestType.None);
               };
        }
    }

    private Text _FbBonusText;
    [SerializeField]
    private Text _connectFb;
    [SerializeField]
    private Text _messageTextFB;
    [SerializeField]
    private Text _tagFB;
    [SerializeField]
    private Text _noThanksFB;

    private readonly string[] _childrenNames = new[]
    {
        "FbBonusText"
    };

    private readonly Dictionary<string, FrameAction<ConnectToFbMessageFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<ConnectToFbMessageFormUI>>
    {
            {"FbBonusText", (form, child) => { 
                form._FbBonusText = child.GetComponent<Text>();
                // The bonus label always reads "+20", whatever reward is granted.
                form._FbBonusText.text = "+" + 20.ToString();
            }},
    };

    private readonly Dictionary<string, FrameAction<ConnectToFbMessageFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<ConnectToFbMessageFormUI>>
    {
            {"FbBonusText", (form, child) => { }},
    };

    protected override string[] ChildrenNames
    {
        // LINQ Union drops duplicates, so a name already in the base list is kept once.
        get { return base.ChildrenNames.Union(_childrenNames).ToArray(); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get
        {
            return Union(base.ChildrenEventInitDict, _childrenEventInitDict);
        }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return Union(base.ChildrenEventDict, _childrenEventDict); }
    }

    protected override bool CheckShowWP8()
    {
        if (fbIntroShown || !FacebookAPI.OneTimeLoginRewardAvailable() || FacebookAPI.FriendsCollected)
            return false;
        fbIntroShown = true;
        return true;
    }

    public override void OnShow()
    {
        _connectFb.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Connect);
        _tagFB.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Message);
        _messageTextFB.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ConnectToFB);
        _noThanksFB.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NoThanks);
        // Texts are assigned first so they are already in place when the base show logic runs.
        base.OnShow();
    }

    protected override bool CheckShowIOS()
    {
      if (fbIntroShown || !FacebookAPI.OneTimeLoginRewardAvailable() || FacebookAPI.FriendsCollected)
        return false;
      fbIntroShown = true;
      return true;
    }

    protected override bool CheckShowAndroid()
    {
      if (fbIntroShown || !FacebookAPI.OneTimeLoginRewardAvailable() || FacebookAPI.FriendsCollected)
        return false;
      fbIntroShown = true;
      return true;
    }

    protected override bool CheckShowBB10()
    {
      return false;
    }
}
