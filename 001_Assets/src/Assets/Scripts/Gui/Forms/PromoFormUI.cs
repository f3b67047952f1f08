/*
 * Shows a promo popup with a message, an optional image, and Try and Not Now buttons. Init actions
 * bind the panel, buttons, texts, mask and image. Click entries send Try to OnOk, while Not Now,
 * the mask and close go to OnBackButton. OnOk reports PromoShown and Close reports PromoClosed to
 * PromoController, and both ask GuiManager to hide the form. SetSprite and SetText fill the
 * content, and Show decides whether the image is visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

public class PromoFormUI : FormUI {

  private Text _messageText;
  private Button _btnTry;
  private Button _btnNotNow;
  private Image _backgroundMask;
  private Action _cancelAction;
  private Image _promoImage;

  [SerializeField] private Text _messageTag;
  [SerializeField] private Text _btnNotNowText;
  [SerializeField] private Text _btnTryText;
  [SerializeField] private Text _ifLikeText;

  private readonly string[] _childrenNames = new string[] {
                                                 "PromoPanel",
												 "BackgroundMask",
												 "btnTry",			// img
												 "btnNotNow",		// img
		                                         "MessageText",
                                                 "btnClose",
                                                 "PromoImage"
  };

  private readonly Dictionary<string, FrameAction<PromoFormUI>> _childrenEventInitDict =
    new Dictionary<string, FrameAction<PromoFormUI>> {
      { "PromoPanel",       (form, child) => { form.Panel = child; } },
      { "btnTry",           (form, child) => { form._btnTry = child.GetComponent<Button>(); } },
      { "btnNotNow",        (form, child) => { form._btnNotNow = child.GetComponent<Button>(); } },
      { "MessageText",      (form, child) => { form._messageText = child.GetComponent<Text>(); } },
      { "BackgroundMask",   (form, child) => { form._backgroundMask = child.GetComponent<Image>(); form._backgroundMask.gameObject.SetActive(false); } },
      { "PromoImage",       (form, child) => { form._promoImage = child.GetComponent<Image>(); } },
    };

  /// <summary>
  /// The second key joins three child names with commas, so Not Now, the background mask and the
  /// close button all trigger OnBackButton.
  /// </summary>
  private readonly Dictionary<string, FrameAction<PromoFormUI>> _childrenEventDict =
    new Dictionary<string, FrameAction<PromoFormUI>> {
      { "btnTry",                               (form, child) => { form.OnOk(); } },
      { "btnNotNow,BackgroundMask,btnClose",    (form, child) => { form.OnBackButton(); } },
    };

  protected virtual Action OkAction { get; private set; }

  /// <summary>
  /// Only this form's own names and dictionaries are returned, with no base class entries merged
  /// in.
  /// </summary>
  protected override string[] ChildrenNames { get { return _childrenNames; } }

  protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return _childrenEventInitDict.ConvertFDType(); } }

  protected override Dictionary<string, FrameAction> ChildrenEventDict { get { return _childrenEventDict.ConvertFDType(); } }

  protected override void OnAllChildrenInitialized() {
    InitPanel(null, true);
  }

  private void OnOk() {
    PromoController.I.PromoShown();
    GuiManager.Instance.HidePromoForm();
  }

  public override void OnShow() {
    _btnTryText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Try);
    _btnNotNowText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NotNow);
    _messageTag.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Message);
    _ifLikeText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.IfYouLikeTry);

    base.OnShow();
  }

  /// <summary>
  /// A UI Image with no sprite draws a solid rectangle in its colour. Alpha is therefore set to 0
  /// when the sprite is null and to 1 otherwise, before base.Show runs.
  /// </summary>
  public override Frame Show() {
    _promoImage.color = new Color(1f, 1f, 1f, _promoImage.sprite == null ? 0 : 1);

    return base.Show();
  }

  public override void Close() {
    PromoController.I.PromoClosed();
    GuiManager.Instance.HidePromoForm();
  }

  /// <summary>
  /// The mask starts hidden at init. It is shown when the show animation begins and hidden again
  /// before the base hide coroutine runs.
  /// </summary>
  protected override void OnShowAnimationStart() {
    base.OnShowAnimationStart();

    _backgroundMask.gameObject.SetActive(true);
  }

  protected override IEnumerator OnHideAnimationFinish() {
    _backgroundMask.gameObject.SetActive(false);

    yield return StartCoroutine(base.OnHideAnimationFinish());
  }

  /// <summary>
  /// Resets the colour to opaque white, which undoes the alpha of 0 that Show applies when the
  /// image had no sprite.
  /// </summary>
  public void SetSprite(Sprite sprite) {
    _promoImage.color = Color.white;
    _promoImage.sprite = sprite;
  }

  public void SetText(string text) {
    // The message is passed through TextSplicer.SpliceFixed with the value 19 before it is
    // displayed.
    _messageText.text = TextSplicer.SpliceFixed(text, 19);
  }
}
