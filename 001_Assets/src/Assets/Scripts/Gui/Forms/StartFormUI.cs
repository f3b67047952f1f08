/*
 * Start screen that shows an animated "Loading" label until the init process finishes, then
 * switches to "Tap to continue", starts sound, blinks the label and closes itself after six
 * seconds unless tapped first. _loadingCount is the gate shared by the loading loop and Close: it
 * starts at 1 and drops to 0 when the init wait ends. Hiding stops the blink and the timer, fades
 * the form out and destroys it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StartFormUI : FormUI {

    [SerializeField]
    Transform _tapToContinueLabel;

    [SerializeField]
    Text _developmentBuildLabel;

    private Effect _blinkEffect;

    private int _loadingCount;

    const bool HiddenByDefault = false;

    readonly string[] _childrenNames = new string[] {
        "DevBuildLabel", "TapToContinueLabel", "BackgroundMask"
    };

    /// <summary>
    /// Init handlers keep references to the labels; the blink effect only exists once the tap label
    /// has been initialised, which WaitForTap waits for.
    /// </summary>
    readonly Dictionary<string, FrameAction<StartFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<StartFormUI>> {
        { "DevBuildLabel", (form, child) => {
            form._developmentBuildLabel = child.GetComponent<Text>();
            form._developmentBuildLabel.gameObject.SetActive(false);
        }},
        { "TapToContinueLabel", (form, child) => {
            form._tapToContinueLabel = child.transform;
            form._blinkEffect = form._tapToContinueLabel.gameObject.AddComponent<BlinkEffect>();
        }}
    };

    /// <summary>
    /// Tapping any of the three children runs OnBackButton.
    /// </summary>
    readonly Dictionary<string,FrameAction<StartFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<StartFormUI>> {
        {"DevBuildLabel,TapToContinueLabel,BackgroundMask", ((form,child) => form.OnBackButton()) }
    }; 

    protected override string[] ChildrenNames { get { return _childrenNames; } }
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return ConvertFDType(_childrenEventInitDict); } }
    protected override Dictionary<string, FrameAction> ChildrenEventDict { get { return ConvertFDType(_childrenEventDict); } }

    public override void OnShow() {

        _loadingCount = 1;
        StartCoroutine(WaitForSocialInit(() => _loadingCount--));
        StartCoroutine(Loading(() => {
            _tapToContinueLabel.GetComponent<Text>().text = "Tap to continue";
            SoundManager.Init();
            StartCoroutine(WaitForTap());
        }));
    }

    IEnumerator WaitForSocialInit(Action onDone = null) {
        yield return global::Init.InitProcess;
        if (onDone != null)
            onDone();
    }
    IEnumerator Loading(Action onLoaded = null) {
        string[] dots = new string[] { ".", " .", "  .", "   .", "   .", "  .", " .", "." };
        int i = 0;
        // Eight frames at 0.2 s each make one 1.6 s sweep of the dot out and back.
        while (_loadingCount > 0) {
            _tapToContinueLabel.GetComponent<Text>().text = "Loading\n" + dots[i];
            i++;
            if (i == dots.Length) i = 0;
            yield return new WaitForSeconds(0.2f);
        }

        if (onLoaded != null)
            onLoaded();
    }

    //на тап
    IEnumerator WaitForTap() {
        //ждем инициализации
        while (_blinkEffect == null) {
            yield return null;
        }
        _blinkEffect.Play(new EffectInfo(1f, 1f, 0f, _tapToContinueLabel, false));
        StartWaitAndCloseWindow();
    }

    public override void OnHide() {
        StartCoroutine(FadeOutOnEnd());
    }

    public override void Close() {
        // While loading is still running, the close is ignored, so early taps cannot leave the
        // start screen.
        if (_loadingCount == 0)
            Hide(() => { GuiManager.Instance.ShowMap(); });
    }

    void StartWaitAndCloseWindow() {
        // Started by name so that StopWaitAndCloseWindow can cancel it by the same name when the
        // form hides first.
        StartCoroutine("WaitAndCloseWindow");
    }
    void StopWaitAndCloseWindow() {
        StopCoroutine("WaitAndCloseWindow");
    }
    IEnumerator WaitAndCloseWindow() {
        yield return new WaitForSeconds(6f);
        Close();
    }

    IEnumerator FadeOutOnEnd() {
        _blinkEffect.Stop();
        StopWaitAndCloseWindow();
        // The fade runs for two seconds, but the object is destroyed after one.
        FadeEffect fade = gameObject.AddComponent<FadeEffect>();
        fade.Play(new EffectInfo(2f, 1f, 0f, transform, true));
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }

    public void SetDevelopmentBuildlabel(string customText = null) {
        // With no text given, the label keeps its existing text and is only made visible.
        if (customText != null) {
            _developmentBuildLabel.text = customText;
        }
        _developmentBuildLabel.gameObject.SetActive(true);
    }
}
