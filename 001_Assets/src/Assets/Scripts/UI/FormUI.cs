/*
 * Shows and hides a UI form whose panel may be animated by an Animator, and passes each show or
 * hide on to its child frames. Show and Hide first check whether this form, any of its frames or
 * any form known to GuiManager is moving. If so, the request is queued and a watcher coroutine
 * replays it once this form stops moving. Otherwise, with moving animation on, a coroutine steps
 * through a list of animator states, setting parameters for each step and waiting while the
 * animator stays in that state, then runs the finish callbacks. With animation off, the panel is
 * centred, toggled and the callbacks run at once. InitPanel binds Panel and _animator, which the
 * animated paths read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Linq;

public class FormUI : FrameUI
{
    /// <summary>
    /// Suffixes of animator state names. ProcessAnimationStates puts the panel name in front and
    /// the animation index after them, or matches them as tags when UseTags is true.
    /// </summary>
    protected const string PrefIdleInName = "IdleIn";

    protected const string PrefReadyInName = "ReadyIn";

    protected const string PrefIdleOutName = "IdleOut";

    protected const string PrefReadyOutName = "ReadyOut";

    /// <summary>
    /// Child frames that Show and Hide pass calls on to. When left empty, Init fills this from
    /// GetComponentsInChildren, which also returns this form's own component; that is why the loops
    /// below filter by name.
    /// </summary>
    public FrameUI[] Frames;

    [SerializeField]
    private bool _hasFocus;

    /// <summary>
    /// Form this one was opened over. On show it loses focus and on hide it gets it back, but only
    /// if it implements IFrameEssential.
    /// </summary>
    public object BackForm;

    private Animator _animator;

    protected GameObject Panel;

    [SerializeField]
    private bool _movingAnimationEnabled;

    private bool _animationIndexNeedUpdate;

    private int _animationIndex;

    [SerializeField]
    private string _animatorName = string.Empty;

    /// <summary>
    /// Pending show (true) and hide (false) requests made while something was moving, kept as boxed
    /// bools in FIFO order.
    /// </summary>
    private readonly Queue _scheduled = new Queue();

    private bool _sheduledToShow;

    private bool _sheduledToHide;

    private bool _sheduleWatcherIsRuning;

    protected readonly List<Action> _cbOnShowAnimationList = new List<Action>();

    /// <summary>
    /// Hide callbacks are stored as coroutine factories, so each one can make the rest of the hide
    /// sequence wait.
    /// </summary>
    protected readonly List<Func<IEnumerator>> _cbOnHideAnimationList = new List<Func<IEnumerator>>();

    /// <summary>
    /// A non-null handle makes StartShowFormCoroutine a no-op; only StopShowFormCoroutine clears
    /// it, and Show and Hide call it before starting.
    /// </summary>
    private Coroutine _showCoroutine;

    private Coroutine _hideCoroutine;

    public override bool HasFocus
    {
        get
        {
            return _hasFocus;
        }
        protected set
        {
            // A form that is not Focusable never holds focus, whatever value is assigned.
            _hasFocus = value && Focusable;
        }
    }

    public virtual bool Focusable
    {
        get
        {
            return true;
        }
    }

    public override void SetBackForm(object bf)
    {
        BackForm = bf;
    }

    public Animator FormAnimator
    {
        get
        {
            return _animator;
        }
    }

    /// <summary>
    /// When false, AnimationIndex reads as 0, so state names get no numeric suffix.
    /// </summary>
    protected virtual bool _haveAnimationIndex
    {
        get
        {
            return false;
        }
    }

    protected virtual bool UseTags
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Ordered steps for showing. Each step's parameters are set first, then the coroutine waits
    /// while the animator is still in that state: mark hidden and moving in IdleOut, clear hidden
    /// in ReadyOut, clear moving in ReadyIn, and stop at IdleIn without waiting. A new list is
    /// built on every read.
    /// </summary>
    protected virtual List<AnimationStateItem> ShowAnimationStates
    {
        get
        {
            return new List<AnimationStateItem>
                       {
                           new AnimationStateItem() { Name = PrefIdleOutName, Parameters = new Dictionary<string, object> { { "isHidden", true }, { "isMoving", true } } }, 
                           
                           new AnimationStateItem() { Name = PrefReadyOutName, Parameters = new Dictionary<string, object> { { "isHidden", false } } }, 
                           
                           new AnimationStateItem() { Name = PrefReadyInName, Parameters = new Dictionary<string, object>{{"isMoving", false}} }, 
                           
                           new AnimationStateItem() { Name = PrefIdleInName }
                       };
        }
    }

    /// <summary>
    /// Mirror of the show steps, running from IdleIn to IdleOut with isHidden set the other way
    /// round.
    /// </summary>
    protected virtual List<AnimationStateItem> HideAnimationStates
    {
        get
        {
            return new List<AnimationStateItem>
                       {
                           new AnimationStateItem() { Name = PrefIdleInName, Parameters = new Dictionary<string, object> { { "isHidden", false }, { "isMoving", true } } }, 
                           
                           new AnimationStateItem() { Name = PrefReadyInName, Parameters = new Dictionary<string, object> { { "isHidden", true } } }, 
                           
                           new AnimationStateItem() { Name = PrefReadyOutName, Parameters = new Dictionary<string, object> { { "isMoving", false } } }, 
                           
                           new AnimationStateItem() { Name = PrefIdleOutName }
                       };
        }
    }

    public bool MovingAnimationEnabled
    {
        get
        {
            return _movingAnimationEnabled;
        }
        set
        {
            // Turning animation off snaps the panel back to the centre at full opacity, so a panel
            // left mid-move or faded does not stay that way.
            if (_movingAnimationEnabled && value == false)
            {
                ResetPanelPosition();
            }

            _movingAnimationEnabled = value;
        }
    }

    /// <summary>
    /// Mirrors the animator's animationIndex integer. A write goes straight to an enabled animator;
    /// otherwise it is held and flagged, and the next read with the animator enabled pushes it. A
    /// read with nothing pending takes the animator's value. With a disabled animator the cached
    /// value is returned.
    /// </summary>
    private int AnimationIndex
    {
        get
        {
            if (_haveAnimationIndex == false)
            {
                return 0;
            }

            if (_animator.enabled)
            {
                if (_animationIndexNeedUpdate)
                {
                    _animationIndexNeedUpdate = false;
                    if (_animator.GetInteger("animationIndex") != _animationIndex)
                    {
                        _animator.SetInteger("animationIndex", _animationIndex);
                    }
                }
                else
                {
                    _animationIndex = _animator.GetInteger("animationIndex");
                }

                return _animationIndex;
            }

            return _animationIndex;
        }
        set
        {
            _animationIndex = value;
            if (_animator != null && _animator.enabled)
            {
                if (_animator.GetInteger("animationIndex") != _animationIndex)
                {
                    _animator.SetInteger("animationIndex", _animationIndex);
                }
            }
            else
            {
                _animationIndexNeedUpdate = true;
            }
        }
    }

    protected virtual bool HiddenByDefault
    {
        get
        {
            return true;
        }
    }

    public override void Init()
    {
        base.Init();

        // A list set in the inspector is kept; only a null or empty one is filled from the
        // hierarchy.
        if (Frames == null || Frames.Length == 0)
        {
            Frames = gameObject.GetComponentsInChildren<FrameUI>();
        }

        if (Frames == null)
        {
            return;
        }

        // Skips nulls and any frame whose object has this form's name, so this form does not call
        // Init on itself again.
        foreach (var frame in Frames.Where(frame => frame != null && frame.gameObject.name != gameObject.name))
        {
            frame.Init();
        }
    }

    /// <summary>
    /// Binds the panel, keeping the current one when null is passed, and reads its Animator. With
    /// no panel, animation is switched off and the animator cleared. Animation stays on only if
    /// requested and an Animator exists; otherwise the panel is centred. isHidden starts at
    /// HiddenByDefault, the panel name becomes the state-name prefix, and the panel starts active
    /// only if the form is not hidden by default.
    /// </summary>
    protected void InitPanel(GameObject panelGameObj = null, bool animationEnabled = true)
    {
        Panel = panelGameObj ?? Panel;
        if (Panel == null)
        {
            MovingAnimationEnabled = false;
            _animator = null;
            return;
        }

        _animator = Panel.GetComponent<Animator>();
        MovingAnimationEnabled = animationEnabled && _animator != null;
        if (!MovingAnimationEnabled)
        {
            ResetPanelPosition();
        }

        if (_animator != null)
        {
            _animator.SetBool("isHidden", HiddenByDefault);
            _animatorName = Panel.name;
        }

        Panel.SetActive(!HiddenByDefault);
    }

    /// <summary>
    /// Pins both anchors to the middle of the parent with zero offset and restores full opacity if
    /// there is a CanvasGroup. Does nothing without a panel.
    /// </summary>
    private void ResetPanelPosition()
    {
        if (!Panel)
        {
            return;
        }

        Panel.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0.5f);
        Panel.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0.5f);
        Panel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,0f);
        if (Panel.GetComponent<CanvasGroup>())
        {
            Panel.GetComponent<CanvasGroup>().alpha = 1;
        }
    }

    /// <summary>
    /// Becomes a queued request while anything is moving. Running coroutines are stopped first, so
    /// a hide in progress is cut off. Only a form not yet active takes focus from its back form,
    /// activates, and shows the child frames flagged showWithParentForm. An already active form
    /// just takes focus and runs the show path again.
    /// </summary>
    public override Frame Show()
    {
        if (IsAnyFrameMoving())
        {
            Schedule(true);
            return this;
        }

        if (MovingAnimationEnabled)
        {
            StopShowFormCoroutine();
            StopHideFormCoroutine();
        }

        if (IsActive == false)
        {
            var frameEssential = BackForm as IFrameEssential;
            if (frameEssential != null)
            {
                frameEssential.SetFocus(false);
            }

            base.Show();

            if (Frames != null)
            {
                foreach (var frame in Frames.Where(frame => frame != null && frame.gameObject.name != gameObject.name && frame.showWithParentForm))
                {
                    frame.Show();
                }
            }
        }

        SetFocus(true);

        if (MovingAnimationEnabled)
        {
            StartShowFormCoroutine();
        }
        else
        {
            // Without animation, everything the show coroutine would do happens at once: centre,
            // start hook, activate, finish callbacks.
            ResetPanelPosition();
            OnShowAnimationStart();
            if (Panel)
            {
                Panel.SetActive(true);
            }

            OnShowAnimationFinishNecesseryActions();
        }

        return this;
    }

    /// <summary>
    /// In the base finish handler the action runs once, when the next show finishes, and is then
    /// cleared with the rest of the list.
    /// </summary>
    public override Frame Show(Action action)
    {
        if (action != null)
        {
            AddCbOnShowAnimationFinish(action);
        }

        return Show();
    }

    /// <summary>
    /// The index is set before showing, so the first state lookup already uses it.
    /// </summary>
    public Frame Show(int animationIndex)
    {
        AnimationIndex = animationIndex;
        return Show();
    }

    public virtual Frame Show(Action action, int animationIndex)
    {
        AnimationIndex = animationIndex;
        return Show(action);
    }

    /// <summary>
    /// Mirror of Show: queued while moving, stops running coroutines, and only an active form
    /// deactivates, hides every child frame (not just the flagged ones) and gives focus back to its
    /// back form.
    /// </summary>
    public override Frame Hide()
    {
        if (IsAnyFrameMoving())
        {
            Schedule(false);
            return this;
        }

        if (MovingAnimationEnabled)
        {
            StopShowFormCoroutine();
            StopHideFormCoroutine();
        }

        if (IsActive)
        {
            base.Hide();

            if (Frames != null)
            {
                foreach (var frame in Frames.Where(frame => frame != null && frame.gameObject.name != gameObject.name))
                {
                    frame.Hide();
                }
            }

            var frameEssential = BackForm as IFrameEssential;
            if (frameEssential != null)
            {
                frameEssential.SetFocus(true);
            }
        }

        if (MovingAnimationEnabled)
        {
            StartHideFormCoroutine();
        }
        else
        {
            // Without animation the panel is deactivated before the hide callbacks run, and the
            // callbacks run as a coroutine on this component.
            ResetPanelPosition();
            OnHideAnimationStart();
            if (Panel)
            {
                Panel.SetActive(false);
            }

            StartCoroutine(OnHideAnimationFinishNecesseryActions());

        }

        return this;
    }

    public override Frame Hide(Action action)
    {
        if (action != null)
        {
            AddCbOnHideAnimationFinish(action);
        }

        return Hide();
    }

    public virtual Frame Hide(int animationIndex)
    {
        AnimationIndex = animationIndex;
        return Hide();
    }

    public virtual Frame Hide(Action action, int animationIndex)
    {
        AnimationIndex = animationIndex;
        return Hide(action);
    }

    /// <summary>
    /// A request equal to the last queued one is dropped, so for example Show, Show, Hide while
    /// moving queues true then false.
    /// </summary>
    private void Schedule(bool state)
    {
        if (_scheduled.Count > 0 && (bool)_scheduled.ToArray().Last() == state)
        {
            return;
        }

        if (_sheduleWatcherIsRuning == false)
        {
            StartCoroutine(ScheduleWatcher());
        }

        _scheduled.Enqueue(state);
    }

    /// <summary>
    /// Each frame, waits until the queue has items and this form is not moving, then replays the
    /// oldest request. It waits only on this form's IsMoving, so the replayed call can find another
    /// frame moving and queue itself again; the loop then picks that up because the count is
    /// non-zero. Only one watcher runs at a time.
    /// </summary>
    private IEnumerator ScheduleWatcher()
    {
        _sheduleWatcherIsRuning = true;

        do
        {
            while (_scheduled.Count == 0 || (_scheduled.Count > 0 && IsMoving))
            {
                yield return null;
            }

            var task = (bool)_scheduled.Dequeue();
            if (task)
            {
                Show();
            }
            else
            {
                Hide();
            }

            yield return null;
        } while (_scheduled.Count > 0);

        _sheduleWatcherIsRuning = false;
    }

    public virtual void SetBack()
    {
        SetFocus(false);
    }

    public static void QuitGame()
    {
        Debug.Log("Application.Quit");
        Application.Quit();
    }

    public bool IsAnyFrameMoving()
    {
        // True when this form or any non-null frame is moving, or GuiManager reports a moving
        // form; the first part is a double negation of that OR.
        return (!IsMoving && !Frames.Any(frame => frame != null && frame.IsMoving)) == false || GuiManager.Instance.IsAnyFormMoving();
    }

    private AnimatorStateInfo GetCASI()
    {
        return _animator.GetCurrentAnimatorStateInfo(0);
    }

    /// <summary>
    /// For each step, sets its parameters by runtime type (bool, float, int; anything else logs an
    /// error). Then, except on the last step, it waits frame by frame while layer 0's current state
    /// matches. The match is by full name, for example "MainPanel" + "IdleOut" + "2" for index 2,
    /// or by tag when UseTags. The wait gives up after about a hundred frames.
    /// </summary>
    private IEnumerator ProcessAnimationStates(List<AnimationStateItem> states)
    {
        var last = states.Last();
        foreach (var state in states)
        {
            if (state.Parameters != null)
                foreach (var parameter in state.Parameters)
                {
                    var param = parameter.Value;
                    var paramName = parameter.Key;
                    if (param is bool)
                    {
                        _animator.SetBool(paramName, (bool) param);
                        continue;
                    }

                    if (param is float)
                    {
                        _animator.SetFloat(paramName, (float) param);
                        continue;
                    }

                    if (param is int)
                    {
                        _animator.SetInteger(paramName, (int) param);
                        continue;
                    }

                    Debug.LogError("Unexpected object");
                }

            // The last step only sets parameters. It is found by reference, since
            // AnimationStateItem does not override Equals.
            if (state.Equals(last))
            {
                break;
            }

            int timeout = 0;
            while ((!UseTags && GetCASI().IsName(_animatorName + state.Name + AnimIndex())) ||
                   (UseTags && GetCASI().IsTag(state.Name)))
            {
                if (timeout++ > 100)
                {
                    break;
                }

                yield return null;
            }
        }

        yield return null;
    }

    /// <summary>
    /// Activates the panel first so the animator can play. IsMoving stays true for the whole
    /// sequence, which makes Show and Hide requests queue, then the finish actions run.
    /// </summary>
    private IEnumerator ShowFormCoroutine()
    {
        if (Panel)
        {
            Panel.SetActive(true);
        }

        OnShowAnimationStart();

        IsMoving = true;
        yield return StartCoroutine(ProcessAnimationStates(ShowAnimationStates));
        IsMoving = false;

        OnShowAnimationFinishNecesseryActions();
    }

    /// <summary>
    /// Runs any state list with the same IsMoving flag, but without start hooks, finish callbacks
    /// or focus changes; onComplete runs after the last step.
    /// </summary>
    protected IEnumerator CustomStatesCoroutine(List<AnimationStateItem> states, Action onComplete = null)
    {
        if (Panel)
        {
            Panel.SetActive(true);
        }

        IsMoving = true;
        yield return StartCoroutine(ProcessAnimationStates(states));
        IsMoving = false;

        if (onComplete != null)
        {
            onComplete();
        }
    }

    private void OnShowAnimationFinishNecesseryActions()
    {
        // Focus is set before the callbacks so they see the final focus state.
        SetFocus(Focusable);
        OnShowAnimationFinish();
    }

    private void StartShowFormCoroutine()
    {
        if (_showCoroutine != null)
        {
            return;
        }

        _showCoroutine = StartCoroutine(ShowFormCoroutine());
    }

    private void StopShowFormCoroutine()
    {
        if (_showCoroutine == null)
        {
            return;
        }

        StopCoroutine(_showCoroutine);
        _showCoroutine = null;
    }

    private void StartHideFormCoroutine()
    {
        if (_hideCoroutine != null)
        {
            return;
        }

        _hideCoroutine = StartCoroutine(HideFormCoroutine());
    }

    private void StopHideFormCoroutine()
    {
        if (_hideCoroutine == null)
        {
            return;
        }

        StopCoroutine(_hideCoroutine);
        _hideCoroutine = null;
    }

    /// <summary>
    /// Keeps the panel active while it animates and deactivates it only after every hide callback,
    /// including ones that yield, has finished.
    /// </summary>
    private IEnumerator HideFormCoroutine()
    {
        if (Panel)
        {
            Panel.SetActive(true);
        }

        OnHideAnimationStart();

        IsMoving = true;
        yield return StartCoroutine(ProcessAnimationStates(HideAnimationStates));
        IsMoving = false;

        yield return StartCoroutine(OnHideAnimationFinishNecesseryActions());
        if (Panel)
        {
            Panel.SetActive(false);
        }
    }

    private IEnumerator OnHideAnimationFinishNecesseryActions()
    {
        SetFocus(false);
        yield return StartCoroutine(OnHideAnimationFinish());
    }

    public Frame SetAnimIndex(int animationIndex)
    {
        AnimationIndex = animationIndex;
        return this;
    }

    /// <summary>
    /// Index 0 adds no suffix, so default state names stay plain; index 3 turns IdleIn into
    /// IdleIn3.
    /// </summary>
    private string AnimIndex()
    {
        var ai = AnimationIndex;
        return ai == 0 ? string.Empty : ai.ToString();
    }

    #region ANIMATION PROCESSING

    protected virtual void OnShowAnimationStart()
    {
    }

    protected virtual void OnHideAnimationStart()
    {
    }

    /// <summary>
    /// Runs the queued show callbacks in order, then clears the list so each runs once.
    /// </summary>
    protected virtual void OnShowAnimationFinish()
    {
        _cbOnShowAnimationList.ForEach(cb => { cb(); });
        _cbOnShowAnimationList.Clear();
    }

    /// <summary>
    /// Runs the hide callbacks in sequence, each as its own coroutine that finishes before the next
    /// starts. The list is cleared only after all have finished.
    /// </summary>
    protected virtual IEnumerator OnHideAnimationFinish()
    {
        foreach (var cb in _cbOnHideAnimationList)
        {
            yield return StartCoroutine(cb());
        }

        _cbOnHideAnimationList.Clear();
    }

    public void AddCbOnShowAnimationFinish(Action action)
    {
        _cbOnShowAnimationList.Add(action);
    }

    public void AddCbOnHideAnimationFinish(Action action)
    {
        _cbOnHideAnimationList.Add(WrapedFunc(action));
    }

    /// <summary>
    /// The Func is called when its turn comes and its result is yielded, so a returned IEnumerator
    /// or YieldInstruction makes the hide sequence wait on it.
    /// </summary>
    public void AddCbOnHideAnimationFinish<T>(Func<T> action)
    {
        _cbOnHideAnimationList.Add(WrapedFunc<T>(action));
    }

    /// <summary>
    /// The value is yielded as is; a WaitForSeconds passed here delays the hide callbacks that
    /// follow it.
    /// </summary>
    public void AddCbOnHideAnimationFinish<T>(T value)
    {
        _cbOnHideAnimationList.Add(WrapedFunc<T>(value));
    }

    private Func<IEnumerator> WrapedFunc(Action action)
    {
        return () => DummyCoroutine(action);
    }

    private Func<IEnumerator> WrapedFunc<T>(Func<T> action)
    {
        return () => DummyCoroutine(action);
    }

    private Func<IEnumerator> WrapedFunc<T>(T value)
    {
        return () => DummyCoroutine(value);
    }

    /// <summary>
    /// Turns a plain action into a one-step coroutine so it fits the hide callback list.
    /// </summary>
    private IEnumerator DummyCoroutine(Action action)
    {
        action();
        yield break;
    }

    private IEnumerator DummyCoroutine<T>(Func<T> action)
    {
        yield return action();
    }

    private IEnumerator DummyCoroutine<T>(T value)
    {
        yield return value;
    }

    #endregion
}
/// <summary>
/// One step of a state sequence: the state-name suffix or tag to wait on, and the animator
/// parameters to set when the step starts. Null Parameters sets nothing.
/// </summary>
public class AnimationStateItem
{
    public string Name;

    public Dictionary<string, object> Parameters;

    public override string ToString()
    {
        return string.Format("Name={0}", Name);
    }
}
