/*
 * Dims and undims a shared full-screen mask image behind UI forms by tweening its alpha with
 * DOTween. Init finds the mask by tag once, fades it to zero and then deactivates it.
 * SetFocus(false) activates the mask and fades it up to unfocusAlpha, and SetFocus(true) fades it
 * to zero and deactivates it again. SetBack fades the mask to zero without deactivating it.
 */
using DG.Tweening;
using DG.Tweening.Core.Surrogates;
using UnityEngine;
using UnityEngine.UI;

// Class related to the concept of focus

public class FocusedFormUI : FormUI
{
    public float FadeDuration = 0.5f;
    [SerializeField]
    protected float unfocusAlpha = 0.5882353f;

    // ReSharper disable once InconsistentNaming
    private static GameObject _unfocusMask = null;

    public override void Init()
    {
        base.Init();
        if (_unfocusMask == null)
        {
            _unfocusMask = GameObject.FindGameObjectWithTag("UnfocusedMaskUI");
        }

        //UnfocusMask is inside the UI, and is actually outside the form, so the effect should be applied directly.

        Image sr = _unfocusMask.GetComponent<Image>();

        DOTween.Sequence()
            .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, 0.0f, FadeDuration))
            .AppendCallback(() =>
            {
                _unfocusMask.SetActive(false);
            });
    }

    public override void SetFocus(bool focus)
    {
        base.SetFocus(focus);
        Image sr = _unfocusMask.GetComponent<Image>();
        // The From tween snaps the alpha to unfocusAlpha and eases back to its current value, and
        // the next tween fades to zero. Each half lasts 0.5 * FadeDuration, so the default 0.5
        // gives 0.25 + 0.25 seconds before deactivation.
        if (focus)
        {
            // ReSharper disable once UnusedVariable
            Sequence sequence =
                DOTween.Sequence()
                    .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, unfocusAlpha, 0.5f * FadeDuration)
                        .From()
                        .SetEase(Ease.Linear))
                    .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, 0.0f, 0.5f * FadeDuration))
                    .AppendCallback(() => { _unfocusMask.SetActive(false); });
        }
        else
        {
            // ReSharper disable once UnusedVariable
            _unfocusMask.SetActive(true);
            // The mask was activated first so the fade is visible. From starts it at alpha 0 and
            // returns it to its current alpha, and it then rises to unfocusAlpha.
            Sequence sequence =
                DOTween.Sequence()
                    .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, 0.0f, 0.5f * FadeDuration)
                        .From()
                        .SetEase(Ease.Linear))
                    .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, unfocusAlpha, 0.5f * FadeDuration));
        }
    }

    public override void SetBack()
    {
        base.SetBack();

        // Fades the shared mask to zero over the full FadeDuration and leaves it active.
        Image sr = _unfocusMask.GetComponent<Image>();
        DOTween.ToAlpha(() => sr.color, c => sr.color = c, 0.0f, FadeDuration);
    }
}
