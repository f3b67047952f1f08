/*
 * Displays a credits panel with localized labels and a diagnostic block showing a shortened social
 * id, the show id, the build string and running traffic totals. Init delegates bind named children
 * to fields, and the event dictionary sends events from four children to OnBackButton. OnShow sets
 * the localized texts. The start of the show animation reveals the background mask and refreshes
 * the diagnostic texts, and the end of the hide animation hides the mask again. UpdateTraffic only
 * adds to the counts, which appear the next time the show animation starts.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;

public class CreditsFormUI : FormUI
{
    private Image _backgroundMask;

    private Text _userID;
    private Text _version;
    private Text _traffic;
    /// <summary>
    /// Index 0 holds the total sent and index 1 the total received, summed over every UpdateTraffic
    /// call since this instance was created.
    /// </summary>
    private int[] _trafficCount = new int[2];
    [SerializeField]
    private Text _creditsText;
    [SerializeField]
    private Text _developedBy;
    [SerializeField]
    private Text _musicCr;
    [SerializeField]
    private Text _closeCr;

    private readonly string[] _childrenNames = new[]
    {
        "btnClose2",
        "MessagePanel",
        "BackgroundMask",
        "UserID",
        "btnClose",
        "Version",
        "Traffic",
    };

    private readonly Dictionary<string, FrameAction<CreditsFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<CreditsFormUI>>
    {
        { "MessagePanel", (form, child) => { form.InitPanel(child, true); } },
        { "BackgroundMask", (form, child) => { 
            form._backgroundMask = child.GetComponent<Image>();
            // The mask starts hidden and is shown only while the form is visible.
            form._backgroundMask.gameObject.SetActive(false);
        } },
        { "UserID", (form, child) => { 
            form._userID = child.GetComponent<Text>();
        } },
        { "Version", (form, child) => { 
            form._version = child.GetComponent<Text>();
        } },
        { "Traffic", (form, child) => { 
            form._traffic = child.GetComponent<Text>();
        } }
    };

    private readonly Dictionary<string, FrameAction<CreditsFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<CreditsFormUI>>
    {
        { "btnClose2,MessagePanel,BackgroundMask,btnClose", (form, child) => { form.OnBackButton(); } }
    };

    protected override string[] ChildrenNames
    {
        // Returns only this form's names, without merging in the base list.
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

    protected override void OnShowAnimationStart()
    {
        // Any exception is logged and swallowed, so a failure part way through leaves the
        // remaining texts unchanged.
        try
        {
            base.OnShowAnimationStart();
            _backgroundMask.gameObject.SetActive(true);
            // An id longer than 8 characters is cut to its first 8, so a 12-character id shows
            // only its first 8; a null id shows the word null.
            string userIdStr = SyncScoresManager.I.UniqueSocialId != null ? (SyncScoresManager.I.UniqueSocialId.Length > 8 ? SyncScoresManager.I.UniqueSocialId.Substring(0, 8) : SyncScoresManager.I.UniqueSocialId) : "null";
            _userID.text = userIdStr + "\n" + SyncScoresManager.I.ShowId;
            _version.text = "ANDROID: " + GA.SettingsGA.Build + (Defines.DebugMode ? " (Debug)" : string.Empty);
            _traffic.text = _trafficCount[0].ToString() + "/" + _trafficCount[1].ToString();
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    public override void OnShow()
    {
        _creditsText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Credits);
        _developedBy.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.GameDevelopedBy);
        _musicCr.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Music1);
        _closeCr.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Close);
        base.OnShow();
    }

    protected override IEnumerator OnHideAnimationFinish()
    {
        // The mask is hidden before waiting for the base hide coroutine to finish.
        _backgroundMask.gameObject.SetActive(false);
        yield return StartCoroutine(base.OnHideAnimationFinish());
    }

    public void UpdateTraffic(int send, int recieved)
    {
        _trafficCount[0] += send;
        _trafficCount[1] += recieved;
    }
}
