/*
 * Dims and undims a shared full-screen mask image behind forms by tweening its alpha with DOTween.
 * Init finds the mask by tag once and fades it out. SetFocus(false) activates the mask and fades
 * it up to unfocusAlpha, and SetFocus(true) fades it to zero and deactivates it. SetBack starts a
 * fade to zero after the base behavior.
 */
using DG.Tweening;
using DG.Tweening.Core.Surrogates;
using UnityEngine;
using UnityEngine.UI;

// Class related to the concept of focus

public class FocusedForm : Form
{
    public float FadeDuration = 0.5f;
    [SerializeField]
    protected float unfocusAlpha = 0.5882353f;

    /// <summary>
    /// Static, so every FocusedForm shares one mask and only the first Init does the tag lookup.
    /// SetFocus and SetBack need Init to have run first.
    /// </summary>
    private static GameObject unfocusMask = null;

    public override void Init()
    {
        base.Init();
        if (unfocusMask == null)
        {
            unfocusMask = GameObject.FindGameObjectWithTag("UnfocusedMaskUI");
        }

        //UnfocusMask is inside the UI, and is actually outside the form, so the effect should be applied directly.

        Image sr = unfocusMask.GetComponent<Image>();

        // ReSharper disable once UnusedVariable
        Sequence fadeSequence = DOTween.Sequence()
            .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, 0.0f, FadeDuration))
            .AppendCallback(() =>
            {
                unfocusMask.SetActive(false);
            });
    }

    public override void SetFocus(bool focus)
    {
        base.SetFocus(focus);
        Image sr = unfocusMask.GetComponent<Image>();
        // With From, the first tween jumps the mask to unfocusAlpha and eases back to its current
        // alpha, and the second fades it to zero. Each half takes 0.5 * FadeDuration, so the
        // default of 0.5 gives 0.25 + 0.25 seconds.
        if (focus)
        {
            // ReSharper disable once UnusedVariable
            Sequence sequence =
                DOTween.Sequence()
                    .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, unfocusAlpha, 0.5f * FadeDuration)
                        .From()
                        .SetEase(Ease.Linear))
                    .Append(DOTween.ToAlpha(() => sr.color, c => sr.color = c, 0.0f, 0.5f * FadeDuration))
                    .AppendCallback(() => { unfocusMask.SetActive(false); });
        }
        else
        {
            // ReSharper disable once UnusedVariable
            unfocusMask.SetActive(true);
            // The mask was activated first so the fade is visible. From starts it at alpha 0 and
            // brings it back to the current alpha, and it then rises to unfocusAlpha.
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

        // Form.SetBack calls SetFocus(false), which activates the mask and starts raising its
        // alpha. This tween runs alongside that one toward zero over the full FadeDuration.
        Image sr = unfocusMask.GetComponent<Image>();
        DOTween.ToAlpha(() => sr.color, c => sr.color = c, 0.0f, FadeDuration);
    }
}
