/*
 * Shows a small promo button inside a panel that shrinks to zero size while the button has no
 * sprite and returns to its remembered size once a sprite is present. Child objects named in the
 * name list are bound to Panel and the Button at init, and the click handler is wired separately.
 * After all children are initialized, the panel's size is captured. Show first asks the promo
 * controller to update, then sizes and fades the panel by the current sprite. Clicking with a
 * sprite reports the action and opens the promo view over the map form.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PromoOpenerFormUI : FormUI
{
	#region Variables
	private Button _button;
    /// <summary>
    /// Stays zero until OnAllChildrenInitialized captures the panel size; a magnitude above 1
    /// counts as a real size, so the collapsed zero size is never stored or restored.
    /// </summary>
    private Vector2 _normalSizeDelta = Vector2.zero;
    #endregion

    #region FormUI's Overrides
    public override bool Focusable { get { return false; } }
    #endregion

    #region Form Variables
    /// <summary>
    /// Only the first instance to reach Awake is stored; later instances leave it unchanged.
    /// </summary>
    private static PromoOpenerFormUI Instance { get; set; }
    #endregion

    #region Children
    private readonly string[] _childrenNames = new[]
    {
        // Panel
        "PromoOpenerPanel",
        // Buttons
        "btnPromo"
    };
    protected override string[] ChildrenNames { get { return _childrenNames; } }

    private readonly Dictionary<string, FrameAction<PromoOpenerFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<PromoOpenerFormUI>>
    {
        // Panel
        { "PromoOpenerPanel", (form, child) =>
        {
            form.Panel = child;
        }},
        // Buttons
        { "btnPromo", (form, child) =>
        {
            form._button = child.GetComponent<Button>();
        }}
    };
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return ConvertFDType(_childrenEventInitDict); } }

    private readonly Dictionary<string, FrameAction<PromoOpenerFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<PromoOpenerFormUI>>
    {
        // Buttons
        { "btnPromo", (form, child) => form.OnClicked() }
    };
    protected override Dictionary<string, FrameAction> ChildrenEventDict { get { return ConvertFDType(_childrenEventDict); } }
    #endregion

    #region Events
    private void Awake()
    {
        if (Instance == null) Instance = this;
    }

    protected override void OnAllChildrenInitialized()
    {
        _normalSizeDelta = Panel.GetComponent<RectTransform>().sizeDelta;

        InitPanel();
    }
    #endregion

    public override Frame Show()
    {
        PromoController.I.UpdatePromo();

        if (_button.image.sprite == null)
        {
            var currentSizeDelta = Panel.GetComponent<RectTransform>().sizeDelta;
            // Keeps the current size as the one to restore, unless the panel is already collapsed.
            if (currentSizeDelta.magnitude > 1f) _normalSizeDelta = currentSizeDelta;
            Panel.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
        }
        else
        {
            if (_normalSizeDelta.magnitude > 1f) Panel.GetComponent<RectTransform>().sizeDelta = _normalSizeDelta;
        }
        // Alpha 0 hides the empty button image, alpha 1 shows the sprite.
        _button.image.color = new Color(1, 1, 1, _button.image.sprite == null ? 0 : 1);

        return base.Show();
    }

    private void OnClicked()
    {
        // With no sprite, a click does nothing.
        if (_button.image.sprite != null)
        {
            GAMessageManager.OnPromoAction(PromoController.I.ActivePromo, PromoAction.SmallIconPressed);
            
            GuiManager.Instance.ShowPromo(GuiManager.Instance.GuiMapForm);
        }
    }

    #region Navigators
    /// <summary>
    /// Left empty, so the back button is ignored by this form.
    /// </summary>
    public override void OnBackButton()
    {
    }
    #endregion

    public void SetSprite(Sprite icon)
    {
        // Uses the same size guard as Show before setting the sprite.
        if (_normalSizeDelta.magnitude > 1f) Panel.GetComponent<RectTransform>().sizeDelta = _normalSizeDelta;
        _button.image.color = Color.white;
        _button.image.sprite = icon;
    }
}
