using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Loads the promo list from the game's server and feeds the promo icon on the map and the promo form.
// Answer to GET PromoUrl: one promo a line, "name|link|text"; the icon is the sprite Promo/<name>.
// A promo is offered until its "Try" button has been pressed once.
public class PromoController : MonoBehaviour
{
    private const string PromoUrl = "http://gamesocial.example/promo";
    private const string TriedKeyPrefix = "promo_";

    private static PromoController _instance;
    private readonly List<Promo> _promos = new List<Promo>();

    public static PromoController I
    {
        get { return _instance ? _instance : (_instance = new GameObject("PromoController").AddComponent<PromoController>()); }
    }

    public Promo ActivePromo { get; private set; }

    private void Awake()
    {
        _instance = this;
    }

    public void StartPromoController(Action<bool, int> onDone)
    {
        StartCoroutine(LoadPromos(onDone));
    }

    private IEnumerator LoadPromos(Action<bool, int> onDone)
    {
        var www = new WWW(PromoUrl);
        yield return www;

        bool success = string.IsNullOrEmpty(www.error);
        if (success)
        {
            _promos.Clear();
            foreach (var line in www.text.Split('\n'))
            {
                var parts = line.Trim().Split('|');
                if (parts.Length == 3 && parts[0].Length > 0)
                {
                    _promos.Add(new Promo { PromoName = parts[0], Link = parts[1], Text = parts[2], Icon = Resources.Load<Sprite>("Promo/" + parts[0]) });
                }
            }
            ActivePromo = ChoosePromo();
        }

        if (onDone != null)
        {
            onDone(success, www.bytesDownloaded);
        }
        www.Dispose();
    }

    private Promo ChoosePromo()
    {
        return _promos.Find(p => PPManager.DisposableBoolActive(TriedKeyPrefix + p.PromoName));
    }

    // Puts the promo to offer on the promo icon and form (no promo: no icon); the icon form calls it when shown.
    public void UpdatePromo()
    {
        ActivePromo = ChoosePromo();
        var gm = GuiManager.Instance;
        if (gm == null)
        {
            return;
        }
        if (gm.PromoOpenerForm != null)
        {
            gm.PromoOpenerForm.SetSprite(ActivePromo != null ? ActivePromo.Icon : null);
        }
        if (gm.PromoForm != null && ActivePromo != null)
        {
            gm.PromoForm.SetSprite(ActivePromo.Icon);
            gm.PromoForm.SetText(ActivePromo.Text);
        }
    }

    // the promo form has been shown
    public void PromoIconClicked()
    {
        Report(PromoAction.BannerShown);
    }

    // "Try": open the promoted game's page
    public void PromoShown()
    {
        if (ActivePromo == null)
        {
            return;
        }
        Report(PromoAction.TryPressed);
        PPManager.DeactivateDisposableBool(TriedKeyPrefix + ActivePromo.PromoName);
        Application.OpenURL(ActivePromo.Link);
        UpdatePromo();
    }

    public void PromoClosed()
    {
        Report(PromoAction.Closed);
    }

    private void Report(PromoAction action)
    {
        if (ActivePromo != null)
        {
            GAMessageManager.OnPromoAction(ActivePromo, action);
        }
    }
}
