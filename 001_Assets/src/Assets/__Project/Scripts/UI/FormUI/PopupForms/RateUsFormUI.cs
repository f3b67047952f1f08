/*
 * Holds the rate-the-app popup and decides, from a victory count and a stored one-shot flag,
 * whether it should appear. Child objects are matched by name through two dictionaries: the init
 * actions capture the message panel and the background mask, and the event actions send button
 * clicks to the handlers. The mask starts hidden. It is shown when the show animation starts and
 * hidden again once the hide animation ends. Localized texts are filled in on each show, before
 * base.OnShow runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RateUsFormUI : FormUI
{
    private const string RateUsActiveKey = "rate_us_active";
    private Image _backgroundMask;

    [SerializeField] private Text _ifYouLikeRate;
    [SerializeField] private Text _rate;
    [SerializeField] private Text _notNow;
    [SerializeField] private Text _noThanks;

    #region Children
    private readonly string[] _childrenNames = new[]
    {
        // Panel
        "MessagePanel",
        // Buttons
        "BackgroundMask", "ButtonRate", "ButtonNoThanks", "ButtonNotNow", "btnClose"
    };
    protected override string[] ChildrenNames { get { return _childrenNames; } }

    private readonly Dictionary<string, FrameAction<RateUsFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<RateUsFormUI>>
    {
        // Panel
        { "MessagePanel", (form, child) =>
        {
            form.Panel = child;
        }},
        // Buttons
        { "BackgroundMask", (form, child) =>
        {
            form._backgroundMask = child.GetComponent<Image>();
            // The mask is hidden at init so that it appears only between the show animation start
            // and the end of the hide animation.
            form._backgroundMask.gameObject.SetActive(false);
        }}
    };
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return ConvertFDType(_childrenEventInitDict); } }

    private readonly Dictionary<string, FrameAction<RateUsFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<RateUsFormUI>>
    {
        // Buttons
        { "ButtonNotNow,BackgroundMask,btnClose", (form, child) => form.OnBackButton() },
        { "ButtonRate", (form, child) => form.OnRate() },
        { "ButtonNoThanks", (form, child) => form.OnNoThanks() }
    };
    protected override Dictionary<string, FrameAction> ChildrenEventDict { get { return ConvertFDType(_childrenEventDict); } }
    #endregion

    #region FormUI's Overrides

    public override void OnShow()
    {
        _ifYouLikeRate.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.IfYouLikeRate);
        _rate.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Rate);
        _notNow.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NotNow);
        _noThanks.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NoThanks);
        base.OnShow();
    }

    protected override void OnAllChildrenInitialized()
    {
        InitPanel();
    }

    public override void Close()
    {
        // Close resets victories but, unlike OnRate and OnNoThanks, leaves the RateUsActiveKey
        // flag untouched.
        GuiManager.ResetVictories();
        Hide();
    }

    protected override void OnShowAnimationStart()
    {
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }

    protected override System.Collections.IEnumerator OnHideAnimationFinish()
    {
        // The mask is hidden before the base coroutine is awaited.
        _backgroundMask.gameObject.SetActive(false);
        yield return StartCoroutine(base.OnHideAnimationFinish());
    }

    #endregion

    /// <summary>
    /// Returns true only when Defines.RateUsEnabled is set, the RateUsActiveKey flag is active and
    /// numOfVictories is at least 10. For example, 9 gives false and 10 gives true. A true result
    /// also calls GuiManager.ResetVictories, so this check has side effects.
    /// </summary>
    public bool CheckIfReadyToShow(int numOfVictories)
    {
        if (!Defines.RateUsEnabled || !PPManager.DisposableBoolActive(RateUsActiveKey))
        {
            return false;
        }
        if (numOfVictories >= 10)
        {
            GuiManager.ResetVictories();
            return true;
        }
        return false;
    }

    #region Events

    private void OnRate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.puzzlegame");
        // Deactivating the same key that CheckIfReadyToShow tests makes later readiness checks
        // fail that condition.
        PPManager.DeactivateDisposableBool(RateUsActiveKey);
        Hide();
    }

    private void OnNoThanks()
    {
        PPManager.DeactivateDisposableBool(RateUsActiveKey);
        Hide();
    }
    #endregion
}
