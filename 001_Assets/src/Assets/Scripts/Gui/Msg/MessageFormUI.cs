/*
 * A modal message box with an OK button and an optional cancel button. Callers use the static
 * ShowMessage, which routes to the form held by GuiManager and fills the labels and actions before
 * showing it. The layout of the OK button depends on whether a cancel label was given. Hiding
 * passes the chosen action on: OK hides with OkAction, while Close hides with the cancel action. A
 * background mask is visible only from the start of the show animation until the hide animation
 * finishes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

public class MessageFormUI : FormUI
{
    private Text _messageText;
    private Button _btnOk;
    private Button _btnCancel;
    private Image _backgroundMask;

    private Action _cancelAction;
    private Action _afterHideCb;

    /// <summary>
    /// Optional title label, which is filled with localized text on each show when it is assigned.
    /// </summary>
    [SerializeField]
    private Text _tagM;

    private readonly string[] _childrenNames = new[]
    {
        "MessagePanel",
        "BackgroundMask",
        "btnOk",
        "btnCancel",
        "MessageText",
        "btnClose"
    };

    private readonly Dictionary<string, FrameAction<MessageFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<MessageFormUI>>
    {
        { "MessagePanel", (form, child) => { form.Panel = child; } },
        { "btnOk", (form, child) => { form._btnOk = child.GetComponent<Button>();} },
        { "btnCancel", (form, child) => { form._btnCancel = child.GetComponent<Button>(); } },
        { "MessageText", (form, child) => { form._messageText = child.GetComponent<Text>(); } },
        { "BackgroundMask", (form, child) => { form._backgroundMask = child.GetComponent<Image>();
            // The mask starts hidden and is turned on only when a show animation starts.
            form._backgroundMask.gameObject.SetActive(false);
        } }
    };

    private readonly Dictionary<string, FrameAction<MessageFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<MessageFormUI>>
    {
        { "btnOk", (form, child) => { form.OnOk(); } },
        { "btnCancel,BackgroundMask,btnClose", (form, child) => { form.OnBackButton(); } }
    };

    /// <summary>
    /// The setter is private, so only ShowMessageInternal stores an action here; a subclass that
    /// overrides the getter, as CustomMessageFormUI does, returns its own action instead.
    /// </summary>
    protected virtual Action OkAction
    {
        get;
        private set;
    }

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

    protected override void OnAllChildrenInitialized()
    {
        InitPanel(null, true);
    }

    public static MessageFormUI ShowMessage(string message, object backForm)
    {
        // Empty labels and null actions give a lone OK button with the localized label, and
        // pressing it runs no callback.
        return ShowMessage(message, string.Empty, null as Action, string.Empty, null as Action, backForm);
    }

    public override void OnShow()
    {
        if (_tagM != null)
        {
            _tagM.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Message);
        }
        base.OnShow();
    }

    public static MessageFormUI ShowMessage(string message, string okName = "", Action OkAction = null, string cancelName = "", Action CancelAction = null, object backForm = null)
    {
        // Returns null and shows nothing when GuiManager's form is missing or is not a
        // MessageFormUI.
        var result = GuiManager.Instance.GuiMessageForm as MessageFormUI;
        if (result != null)
        {
            result.ShowMessageInternal(message, okName, OkAction, cancelName, CancelAction, backForm);
        }
        return result;
    }

    private void ShowMessageInternal(string message, string okName = "", Action OkAction = null, string cancelName = "", Action CancelAction = null, object backForm = null)
    {
        Panel.SetActive(true);
        BackForm = backForm;
        // Both branches store the same action and differ only in the label: an empty okName uses
        // the localized Ok text.
        if (okName == string.Empty)
        {
            _btnOk.GetComponentInChildren<Text>().text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Ok);
            this.OkAction = OkAction;
        }
        else
        {
            _btnOk.GetComponentInChildren<Text>().text = okName;
            this.OkAction = OkAction;
        }
        _cancelAction = CancelAction;
        // Without a cancel label, the cancel button is hidden and OK is centred by setting its
        // horizontal anchors to 0.5 and its x offset to 0; the vertical values are kept.
        if (cancelName == string.Empty)
        {
            _btnCancel.gameObject.SetActive(false);
            var okTransform = _btnOk.GetComponent<RectTransform>();
            Vector2 currentMin = okTransform.anchorMin;
            Vector2 currentMax = okTransform.anchorMax;
            Vector3 currentPos = okTransform.anchoredPosition3D;
            okTransform.anchorMin = new Vector2(0.5f, currentMin.y);
            okTransform.anchorMax = new Vector2(0.5f, currentMax.y);
            okTransform.anchoredPosition3D = new Vector3(0, currentPos.y, currentPos.z);
        }
        else
        {
            // With a cancel label, OK is anchored at 0.3 horizontally and shifted 140 to the
            // right, which undoes the centring from a previous call.
            _btnCancel.gameObject.SetActive(true);
            _btnCancel.GetComponentInChildren<Text>().text = cancelName;
            var okTransform = _btnOk.GetComponent<RectTransform>();
            Vector2 currentMin = _btnOk.GetComponent<RectTransform>().anchorMin;
            Vector2 currentMax = _btnOk.GetComponent<RectTransform>().anchorMax;
            Vector3 currentPos = okTransform.anchoredPosition3D;
            _btnOk.GetComponent<RectTransform>().anchorMin = new Vector2(0.3f, currentMin.y);
            _btnOk.GetComponent<RectTransform>().anchorMax = new Vector2(0.3f, currentMax.y);
            okTransform.anchoredPosition3D = new Vector3(140, currentPos.y, currentPos.z);
        }

        _messageText.text = TextSplicer.SpliceFixed(message,19);
        Show();
    }

    private void OnOk()
    {
        // Hide receives the action, and a null action is passed on as is.
        Hide(OkAction);
    }

    public override void Close()
    {
        // The Close path uses the stored cancel action, which may be null.
        Hide(_cancelAction);
    }

    protected override void OnShowAnimationStart()
    {
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }

    protected override IEnumerator OnHideAnimationFinish()
    {
        _backgroundMask.gameObject.SetActive(false);
        // The mask is hidden first, and the base finish coroutine is then awaited to completion.
        yield return StartCoroutine(base.OnHideAnimationFinish());
    }
}
