/*
 * Base for tutorial overlays whose subclasses supply a DOTween sequence and an optional Reset.
 * When the show animation starts, the mask turns on and a coroutine replays the sequence in a
 * loop, calling Reset between runs, until Close sets _stopIsRequested. The hide path completes the
 * sequence, waits for that loop to end, then clears the mask and the GameField tutorial flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using DG.Tweening;

using UnityEngine;
using UnityEngine.UI;


public abstract class TutorialFormUI : FormUI {

    Image _backgroundMask;
    protected GameObject TutorialAnchor;

    Sequence _sequence;
    bool _stopIsRequested;
    Coroutine _coroutine;

    readonly string[] _childrenNames = new string[] {
        "TutorialPanel", "BackgroundMask","btnOk","btnClose","TutorialAnchor","MessageText"
    };

    readonly Dictionary<string, FrameAction<TutorialFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<TutorialFormUI>> {
        { "TutorialPanel" , ((form,child) => form.Panel=child) },
        { "BackgroundMask", (form, child) => {
            form._backgroundMask=child.GetComponent<Image>();
            form._backgroundMask.gameObject.SetActive(false);
        } },
        { "TutorialAnchor", ((form,child) => form.TutorialAnchor=child) }
    };

    readonly Dictionary<string, FrameAction<TutorialFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<TutorialFormUI>> {
        {"btnOk,btnClose",((form,child) => form.OnBackButton()) }
    }; 

    protected override string[] ChildrenNames { get { return _childrenNames; } }
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return ConvertFDType(_childrenEventInitDict); } }
    protected override Dictionary<string, FrameAction> ChildrenEventDict { get { return ConvertFDType(_childrenEventDict); } }

    protected override void OnAllChildrenInitialized() {
        InitPanel(null, true);
    }

    public override void Close() {
        _stopIsRequested = true;
        Hide();
    }

    protected abstract Sequence InitSequence();
    /// <summary>
    /// Wraps the subclass sequence, or an empty one for null, paused and not auto-killed so it can
    /// be restarted on each loop; on every update it pauses itself once a stop is requested.
    /// </summary>
    Sequence SequenceWraper(Sequence sequence) {
        return DOTween.Sequence()
                  .Append(sequence ?? DOTween.Sequence())
                  .SetEase(Ease.Linear)
                  .SetAutoKill(false)
                  .OnUpdate(() => { if (_stopIsRequested && !_sequence.IsComplete()) _sequence.Pause(); })
                  .Pause();
    }

    IEnumerator ShowTutorial() {
        TutorialAnchor.SetActive(true);
        Reset();
        _sequence = SequenceWraper(InitSequence());

        // The first run waits until the form has stopped moving.
        while (IsMoving)
            yield return null;

        while (!_stopIsRequested) {
            _sequence.Restart(true);
            yield return _sequence.WaitForCompletion();
            Reset();
        }
        // Clearing the fields and the flag lets the form run the tutorial again on a later show.
        TutorialAnchor.SetActive(false);
        _coroutine = null;
        _sequence = null;
        _stopIsRequested = false;
    }

    protected virtual void Reset() { }

    protected override void OnShowAnimationStart() {
        base.OnShowAnimationStart();
        _backgroundMask.gameObject.SetActive(true);
        _coroutine = StartCoroutine(ShowTutorial());
    }

    protected override IEnumerator OnHideAnimationFinish() {
        // Completing first lets the WaitForCompletion inside the loop return, since the stop
        // request may have paused the sequence mid-run; without it, waiting on _coroutine would
        // never finish.
        _sequence.Complete();
        yield return _coroutine;
        yield return StartCoroutine(base.OnHideAnimationFinish());
        _backgroundMask.gameObject.SetActive(false);
        GameField.I.IsShowingTutorial = false;
    }
}
