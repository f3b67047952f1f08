using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

public class BuyCoinsFormUI : FormUI, IShopWindow {
	private Image _backgroundMask;
	/// <summary>
	/// Pre-filled with five nulls so the init handlers can write by index; an empty list would make
	/// those writes throw ArgumentOutOfRangeException.
	/// </summary>
	private readonly List<GameObject> _itemBuyGold = new List<GameObject> {
		null, null, null, null, null
	};
	private readonly List<Text> _goldAmount = new List<Text> {
		null, null, null, null, null
	};
	private readonly List<Button> _buyButton = new List<Button> {
		null, null, null, null, null
	};
	private readonly List<Text> _buyButtonText = new List<Text> {
		null, null, null, null, null
	};
	private GameObject _disableAdsLabel;
	private GameObject _buyGoldLabel;

	private Task _getPricesTask;

	[SerializeField]
	private Text _tagCoin;

	[SerializeField]
	private Text _labelCoin;

	[SerializeField]
	private Text _pursheCoin;

	private readonly string[] _childrenNames = new string[] {
		"BuyCoinsPanel", "DisableAdsLabel", "BuyGoldLabel", "ItemBuyGold[5]", "GoldAmount[5]",
		"BuyButton[5]", "BackgroundMask", "btnClose"
	};

	/// <summary>
	/// Handlers that store references to child objects as they are found; the numbered handlers
	/// place each child at its number minus one.
	/// </summary>
	private readonly Dictionary<string, FrameAction<BuyCoinsFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<BuyCoinsFormUI>> {
		{
			"BuyCoinsPanel",
			(form, child) => { form.Panel = child; }
		}, {
			"DisableAdsLabel",
			(form, child) => { form._disableAdsLabel = child; }
		}, {
			"BuyGoldLabel",
			(form, child) => { form._buyGoldLabel = child; }
		}, {
			"ItemBuyGold",
			(form, child) => {
				int? num = GetNum(child.name);
				if ( !num.HasValue ) {
					return;
				}

				// Names are numbered from 1, so number 1 fills slot 0; a number of 0 or above 5
				// throws when indexing.
				form._itemBuyGold[num.Value - 1] = child;
			}
		}, {
			"GoldAmount",
			(form, child) => {
				int? num = GetNum(child.name);
				if ( !num.HasValue ) {
					return;
				}

				form._goldAmount[num.Value - 1] = child.GetComponent<Text>();
			}
		}, {
			"BuyButton",
			(form, child) => {
				int? num = GetNum(child.name);
				if ( !num.HasValue ) {
					return;
				}

				form._buyButton[num.Value - 1] = child.GetComponent<Button>();
				// The price label is the Text found under the button, not a separate child.
				form._buyButtonText[num.Value - 1] = form._buyButton[num.Value - 1].GetComponentInChildren<Text>();
			}
		}, {
			"BackgroundMask",
			(form, child) => {
				form._backgroundMask = child.GetComponent<Image>(); 
				// The mask starts visible unless the form is hidden by default; the show and hide
				// animations then toggle it.
				form._backgroundMask.gameObject.SetActive(!form.HiddenByDefault);
			}
		}
	};

	private readonly Dictionary<string, FrameAction<BuyCoinsFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<BuyCoinsFormUI>> {
		{
			"BackgroundMask,btnClose",
			(form, child) => { form.OnBackButton(); }
		}, {
			"BuyButton",
			(form, child) => { form.Buy(GetNum(child.name)); }
		}
	};

	private IInAppPurchase _iap;
	private readonly string[] _formattedPrices = new string[5];
	/// <summary>
	/// Set just before each price request and cleared by either price callback, which lets
	/// GetPrices move to the next pack.
	/// </summary>
	private bool _waitingForPrice;
	/// <summary>
	/// Keeps StartGetPrices from launching a second fetch while one is still running.
	/// </summary>
	private bool _getPriceRunning;

	protected override string[] ChildrenNames {
		get { return _childrenNames; }
	}

	protected override Dictionary<string, FrameAction> ChildrenEventInitDict {
		get { return ConvertFDType(_childrenEventInitDict); }
	}

	protected override Dictionary<string, FrameAction> ChildrenEventDict {
		get { return ConvertFDType(_childrenEventDict); }
	}

	void Start() {
	}

	protected override void OnAllChildrenInitialized() {
		InitPanel(null, true);

		_iap = gameObject.AddComponent<IAPAndroid>();
		// Passing this makes the form the target of the price and purchase callbacks below.
		_iap.Init(this);
	}

	#region Overrides of FormUI

	public override void OnShow() {
		_tagCoin.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BuyGold);
		_labelCoin.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BuyGold);
		_pursheCoin.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PurchaseDisablesAds);

		for ( int i = 0; i < 5; i++ ) {
			_goldAmount[i].text = Defines.CoinPackValues[i].ToString();
		}

		for ( int i = _itemBuyGold.Count; i > 5; i-- ) {
			_itemBuyGold[i - 1].SetActive(false);
		}

		// Prices fetched on an earlier showing are reused; a pack with no price shows "..." and
		// stays disabled until its price arrives.
		for ( int i = 0; i < 5; i++ ) {
			Button button = _buyButton[i];
			Text text = _buyButtonText[i];
			string priceText = _formattedPrices[i];
			if ( !string.IsNullOrEmpty(priceText) ) {
				button.interactable = true;
				text.text = _formattedPrices[i];

				text.fontSize = 24;
			} else {
				text.text = "...";
				button.interactable = false;
			}
		}

		// Runs after the buttons are set, so cached prices are shown at once while any missing
		// ones are fetched.
		StartGetPrices();

		UpdateTopLabel();
	}

	/// <summary>
	/// Exactly one of the two labels is visible: the ads notice while ads are on, the plain buy
	/// label otherwise.
	/// </summary>
	private void UpdateTopLabel() {
		_buyGoldLabel.SetActive(!AdsManager.AdsEnabled);
		_disableAdsLabel.SetActive(AdsManager.AdsEnabled);
	}

	public override void OnHide() {
		// Stopping here also clears the running flag, so the next OnShow starts a fresh fetch.
		StopGetPrices();
	}

	public override void Close() {
		GuiManager gm = GuiManager.Instance;
		// The chain reopening lives, gold, menu and promo runs only when the map form is active;
		// otherwise Hide gets no callback.
		Hide(gm.GuiMapForm.IsActive
				? () => gm.ShowLivesAndGold(
					() => gm.GuiMenuOpener.Show(
						() => gm.PromoOpenerForm.Show()))
				: (System.Action) null);
	}

	#endregion

	public void StartGetPrices() {
		if ( _getPriceRunning ) {
			return;
		}
		_getPriceRunning = true;
		_getPricesTask = new Task(GetPrices(), true);
	}

	private void StopGetPrices() {
		if ( _getPricesTask != null ) {
			_getPricesTask.Stop();
		}
		_getPriceRunning = false;
	}

	/// <summary>
	/// Fetches prices one pack at a time, packs 0 to 4; a missing price waits one second, is
	/// requested, then the loop yields each frame until a callback clears the flag.
	/// </summary>
	private IEnumerator GetPrices() {
		for ( int i = 0; i < 5; ++i ) {
			string price = _formattedPrices[i];
			string productName = "iap_csss_coinspack_" + i;
			if ( string.IsNullOrEmpty(price) ) {
				yield return new WaitForSeconds(1f);
				// The flag is raised before the request so that a callback arriving during
				// GetPrice is not overwritten.
				_waitingForPrice = true;
				_iap.GetPrice(productName);
				while ( _waitingForPrice ) {
					yield return null;
				}
			} else {
				// A cached price goes through the same handler, which refreshes its button text
				// and enables it.
				OnPriceReceivedSuccessfully(productName, price);
			}
		}
		_getPriceRunning = false;
	}

	private void Buy(int? num) {
		if ( !num.HasValue ) {
			return;
		}

		// Button numbers start at 1 while product suffixes start at 0, so BuyButton 3 buys pack 2;
		// the purchase starts only once the loading form is shown.
		GuiManager.Instance.GuiLoadingForm.Show(() => _iap.BuyProduct("iap_csss_coinspack_" + (num - 1)));
	}

	#region IShopWindow implementation

	public void OnPriceReceivedSuccessfully(string sku, string formattedPrice) {
		// Cleared before the SKU check so that even an unrecognised SKU lets GetPrices continue.
		_waitingForPrice = false;
		int index = GetProductIndex(sku);
		if ( index < 0 ) {
			return;
		}

		_formattedPrices[index] = formattedPrice;
		_buyButtonText[index].text = formattedPrice;
		_buyButton[index].interactable = true;
	}

	/// <summary>
	/// Returns the number after the prefix, e.g. "iap_csss_coinspack_3" gives 3; a non-numeric
	/// suffix, a missing prefix, or a null SKU (its exception caught) gives -1.
	/// </summary>
	public static int GetProductIndex(string sku) {
		try {
			if ( sku.Contains("iap_csss_coinspack_") ) {
				sku = sku.Substring("iap_csss_coinspack_".Length);
			} else {
				return -1;
			}

			int index;
			if ( Int32.TryParse(sku, out index) ) {
				return index;
			}

			DebugConsole.Log("coudnt parse string: " + sku);
			return -1;
		} catch ( Exception e ) {
			GAMessageManager.SKUParseError(sku, "GetProductIndex: " + e);
			return -1;
		}
	}

	public void GetPriceFailed(string error) {
		// The price stays empty, so its button stays disabled, but the fetch loop moves on.
		_waitingForPrice = false;
	}

	public void OnSuccessfulPurchase(string product) {
		// Any successful purchase turns ads off, before the SKU is checked against the coin packs.
		PlayerPrefs.SetInt("Purchased", 1);
		AdsManager.DisableAds();

		UpdateTopLabel();

		GuiManager.Instance.GuiLoadingForm.Hide(() => MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PurchaseSuccessfulTY), this));

		int index = GetProductIndex(product);
		if ( index >= 0 ) {
			// The balance before crediting is kept so the sync receives both old and new totals.
			int coinsBefore = CoinsManager.Coins;
			CoinsManager.Coins += Defines.CoinPackValues[index];
			_iap.ReportProductFulfillment(product);
			SyncScoresManager.I.SyncData(coinsBefore, CoinsManager.Coins, product);

			GAMessageManager.OnPurchaseSuccessful(product, Defines.CoinPackUSDPrices[index]);
		}
	}

	public void OnPurchaseFailed(string product, string error, IAPBase.ErrorCode errorCode) {
		// A user cancel only closes the loading form; other errors show a message, and both are
		// reported to analytics.
		if ( errorCode != IAPBase.ErrorCode.UserCancelled ) {
			GuiManager.Instance.GuiLoadingForm.Hide(() => MessageFormUI.ShowMessage(LocalizationManager.Instance.GetStringByKey(LocalizationKeys.ErrorOccuredTryLater), this));
		} else {
			GuiManager.Instance.GuiLoadingForm.Hide();
		}

		GAMessageManager.OnPurchaseFailed(product, error);
	}

	#endregion

	protected override void OnShowAnimationStart() {
		// Clicks on the gold form are off while this form is shown and come back only after the
		// hide animation ends.
		GuiManager.Instance.GuiGoldForm.EnableClick(false);
		base.OnShowAnimationStart();
		_backgroundMask.gameObject.SetActive(true);
	}

	protected override IEnumerator OnHideAnimationFinish() {
		_backgroundMask.gameObject.SetActive(false);
		// Waits for the base hide routine to finish before re-enabling the gold form.
		yield return StartCoroutine(base.OnHideAnimationFinish());
		GuiManager.Instance.GuiGoldForm.EnableClick(true);
	}
}
