/*
 * Shows a purchase form for one booster and spends coins on it. The constructor lists the child
 * objects by name and maps them to setup actions that bind fields and to click actions for closing
 * and buying, which the base class gets through the overridden properties. UpdateView fills the
 * texts and icon from a Booster; it must run after the children are bound and before Buy, which
 * reads the stored booster. The buy button is enabled when the show animation finishes or focus
 * returns, and disabled when hiding starts or a purchase is pending. Gold-form clicks are switched
 * off while the form is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyBoosterFormUI : FormUI
{
    [SerializeField]
    UnityEngine.UI.Button _btnBuyBooster;
    [SerializeField]
    Image _backgroundMask;
    Text _boosterPrice;
    Text _boosterName;
    Text _buyInOneCount;
    Text _boosterInfo;
    Image _boosterImage;
    Booster _booster;
    [SerializeField]
    Text _buyBoosterTag;
    [SerializeField]
    Text _buyNow;

    private readonly string[] _childrenNames;
    private readonly Dictionary<string, FrameAction<BuyBoosterFormUI>> _childrenEventInitDict;
    private readonly Dictionary<string, FrameAction<BuyBoosterFormUI>> _childrenEventDict;

    public BuyBoosterFormUI()
    {
        _childrenNames = new string[] { "btnBuyBooster", "BuyBoosterPanel", "BuyInOneCount", "BackgroundMask", "BoosterImage", "BoosterName", "BoosterPrice", "BoosterInfo", "btnClose" };

        // Setup actions bind each named child to a field; the background mask starts hidden and is
        // switched on when the show animation starts.
        _childrenEventInitDict = new Dictionary<string, FrameAction<BuyBoosterFormUI>>() {
            {"BuyBoosterPanel", (form, child)=>{ form.Panel = child;} },
            {"btnBuyBooster", (form, child)=>{ form._btnBuyBooster = child.GetComponent<UnityEngine.UI.Button>(); } },
            {"BoosterPrice", (form, child)=>{ form._boosterPrice = child.GetComponent<Text>(); } },
            {"BoosterInfo", (form, child)=>{ form._boosterInfo = child.GetComponent<Text>(); } },
            {"BoosterName", (form, child)=>{ form._boosterName = child.GetComponent<Text>(); } },
            {"BuyInOneCount", (form, child)=>{ form._buyInOneCount = child.GetComponent<Text>(); } },
            {"BackgroundMask", (form, child)=>{ form._backgroundMask = child.GetComponent<Image>(); form._backgroundMask.gameObject.SetActive(false); } },
            {"BoosterImage", (form, child)=>{ form._boosterImage = child.GetComponent<Image>(); } },
        };

        // The first key joins two child names with a comma, and its action calls OnBackButton.
        _childrenEventDict = new Dictionary<string, FrameAction<BuyBoosterFormUI>>() {
            {"BackgroundMask,btnClose", (form, child)=>{ form.OnBackButton(); } },
            { "btnBuyBooster", (form, child)=>{ form.Buy(); } },           
        };
    }

    protected override string[] ChildrenNames
    {
        get { return _childrenNames; }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return FrameUI.ConvertFDType<BuyBoosterFormUI>(_childrenEventInitDict); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return FrameUI.ConvertFDType<BuyBoosterFormUI>(_childrenEventDict); }
    }

    protected override void OnAllChildrenInitialized() {
        this.InitPanel(null, true);
    }

    public void UpdateView(Booster booster)
    {
        _booster = booster;
        _boosterName.text = _booster.GetName();
        _boosterImage.sprite = ResourseManager.GetSprite(_booster.GetIconName());
        _buyInOneCount.text = "x" + _booster.CountInOneBuy;
        _boosterInfo.text = _booster.GetDescription();
        _boosterPrice.text = _booster.Price.ToString();
    }

    void Buy()
    {
        // The product name is captured before the callback-based spend, and the button is locked
        // so a second tap cannot start another purchase while one is pending.
        var product = _booster.Name;
        _btnBuyBooster.interactable = false;

        CoinsManager.TrySpend(product, _booster.Price, this, () => {
            // Success adds one purchase batch, so Count 2 with CountInOneBuy 3 ends at 5; the
            // spend is then reported and the form closes.
            _booster.Count += _booster.CountInOneBuy;

            GAMessageManager.OnCoinsSpend(product, LevelsController.LastOpenedLevel);

            this.Close();
        }, ()=>{
            Debug.Log("Error: couldn't spend coins");
            // Failure only unlocks the button so the player can try again.
            _btnBuyBooster.interactable = true;
        });
    }

    public override void Close()
    {
        var gm = GuiManager.Instance;
        // Each step starts in the previous one's completion callback: the form hides, then lives
        // and gold hide, then the menu opener shows, and only then are boosters activated.
        Hide(() =>
        {
            gm.HideLivesAndGold(() => {
                gm.GuiMenuOpener.Show(() => {
                    BoosterManager.TryActivateBoosters();
                });
            });             
        });
    }

    public override void OnShow()
    {
        // Localized captions are set before the base show logic runs.
        _buyBoosterTag.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BuyBooster);
        _buyNow.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BuyNow);
        base.OnShow();
    }

    protected override void OnShowAnimationStart()
    {
        GuiManager.Instance.GuiGoldForm.EnableClick(false);
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
    }

    protected override IEnumerator OnHideAnimationFinish()
    {
        // The mask is hidden first, the base hide routine is awaited, and gold-form clicks return
        // only after it completes.
        _backgroundMask.gameObject.SetActive(false);
        yield return StartCoroutine(base.OnHideAnimationFinish());
        GuiManager.Instance.GuiGoldForm.EnableClick(true);
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();
        _btnBuyBooster.interactable = true;
    }

    protected override void OnHideAnimationStart()
    {
        base.OnHideAnimationStart();
        _btnBuyBooster.interactable = false;
    }

    public override void SetFocus(bool focus)
    {
        base.SetFocus(focus);
        if (focus)
        {
            _btnBuyBooster.interactable = true;
        }
    }
}
