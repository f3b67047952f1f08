/*
 * Runs the level map screen. On show it hides the gameplay and particle cameras, restarts the
 * lives timer, redraws and enables the map scroll, and refreshes coins; on hide it undoes these
 * steps. The first show also scrolls the map to the last opened level one frame later and requests
 * inbox messages. Lives and coin updates come back through the panel interface and are passed on
 * to the shared lives, buy-lives and gold forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using Vexe.Runtime.Extensions;

public class MapForm : FocusedForm, ILivesGoldPanel
{
    public Button EnvelopeButton;
    public Text MessagesNumber;
    public NewScrollController MapScrollController;

    /// <summary>
    /// Static, so every Awake of any MapForm replaces it with a fresh instance.
    /// </summary>
    public static MapPagesData MapPagesData;
    public ParticleSystem Bubbles;

    public LivesCounter LivesCounter;

    /// <summary>
    /// Set on the first OnShow, so map positioning and the message request run only once per form
    /// instance.
    /// </summary>
    private bool _isMapSet;

    private void Awake ()
    {
        MapPagesData = new MapPagesData();

        // Registers this form as the counter's panel, so lives updates come back through the
        // interface methods below.
        LivesCounter.Init(this);
        EnvelopeButton.onClick.AddListener(OnEnvelopePressed);
    }

    public override void Init ()
    {
        base.Init();

        MapScrollController.Init();
    }

    public override void OnShow ()
    {
        // An exception here is only logged, and every step after the failing one is skipped for
        // this show.
        try
        {
            SoundManager.I.CurrMainTrackIndex = 0;

            GameController.I.gameLogicCamera.SetActive(false);
            GameController.I.ParticlesCamera.SetActive(false);

            LivesCounter.GiveLives();
            LivesCounter.StartUpdateLivesTimer();

            if (!_isMapSet)
            {
                _isMapSet = true;

                // The coroutine runs only up to its first yield now; the scroll shift happens a
                // frame later, after the Redraw and Enabled lines below.
                StartCoroutine(SetMapToCurrentLevelPosition());
                SocialAPIHelper.RecieveMessages();
            }

            MapScrollController.Redraw();
            MapScrollController.Enabled = true;

            UpdateCoinsCounter();

            AdsManager.UpdateAdsStatus();
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

    public override void OnHide ()
    {
        DisableEnvelopeButton();
        LivesCounter.StopUpdateLivesTimer();

        MapScrollController.Enabled = false;
        GameController.I.gameLogicCamera.SetActive(true);
        GameController.I.ParticlesCamera.SetActive(true);
    }

    private IEnumerator SetMapToCurrentLevelPosition ()
    {
        var lastLevel = Mathf.Clamp(LevelsController.LastOpenedLevel, 1, 180);
        // Each page past index 2 covers ten levels. Level 45: ceil(15/10) = 2, so page 4. Level 1:
        // ceil(-2.9) = -2, so page 0. Level 180 gives page 17.
        var mapPageIndex = 2 + Mathf.CeilToInt((lastLevel - 30) / 10f);

        yield return null;

        mapPageIndex = Mathf.Clamp(mapPageIndex, 0, 18);

        var item = MapScrollController.GetItemByIndex(mapPageIndex);
        if (item == null)
            yield break;

        var mapPageItem = item.ItemTransform.GetComponent<MapPageScrollItem>();
        if (mapPageItem == null)
        {
            Debug.LogError("MapPageScrollItem component not found!");
            yield break;
        }

        var delta = mapPageItem.GetLevelPosition(lastLevel);

        // Shifts by the negative of the level's y offset inside the page, bringing that level into
        // view.
        MapScrollController.ShiftTo(-delta.y);
    }

    public override void SetFocus (bool focus)
    {
        base.SetFocus(focus);

        MapScrollController.Enabled = focus;
        EnvelopeButton.interactable = focus;
        // Keeps the RGB and dims the counter to half alpha while another form has focus.
        MessagesNumber.color = new Color(MessagesNumber.color.r, MessagesNumber.color.g, MessagesNumber.color.b, focus ? 1 : 0.5f);
    }

    public void DisableEnvelopeButton ()
    {
        EnvelopeButton.gameObject.SetActive(false);
    }

    public void UpdateInboxMessagesCounter (int count)
    {
        // The envelope stays hidden while the form is inactive, even when messages are waiting.
        if (count > 0 && IsActive)
        {
            EnvelopeButton.gameObject.SetActive(true);
            MessagesNumber.text = count.ToString();
        }
        else
        {
            DisableEnvelopeButton();
        }
    }

    #region ILivesGoldPanel implementation

    public void ShowTimer (bool show)
    {
        GuiManager.Instance.GuiLivesForm.ShowTimer(show);
    }

    public void UpdateLivesCounter (int lives)
    {
        GuiManager.Instance.GuiLivesForm.UpdateLivesCounter(lives);
        GuiManager.Instance.GuiBuyLivesForm.UpdateLivesCounter(lives);
    }

    public void UpdateLivesTimer (string timeLeft)
    {
        GuiManager.Instance.GuiLivesForm.UpdateLivesTimer(timeLeft);
        GuiManager.Instance.GuiBuyLivesForm.UpdateLivesTimer(timeLeft);
    }

    public void UpdateCoinsCounter ()
    {
        GuiManager.Instance.GuiGoldForm.UpdateCoinsCounter();
    }
    #endregion

    public override void OnBackButton ()
    {
        MenuOpenerFormUI.OnClicked(true);
    }

    #region Button Events

    public void OnEnvelopePressed ()
    {
        GuiManager.Instance.GuiSocialForm.OpenSocialWindow(RequestType.Inbox, this, false);
    }

    #endregion
}
