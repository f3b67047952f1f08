using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Links a UI child to an enclosing FrameUI: Awake finds the parent, then the UI component to
/// watch, and retries a failed search once per frame in a coroutine. The parent then gets
/// ChildEventInit and later ChildEvent messages carrying this GameObject.
/// </summary>
public class EventListenerUI : MonoBehaviour, IPointerDownHandler {

    public FrameUI Parent;

    [SerializeField]
    private object _instance;

    [SerializeField]
    private bool _doNotFindUI;

    [SerializeField]
    private bool _attachThisGameObject;

    [SerializeField]
    private bool _canBeParent = true;

    #region Unity events

    private void Awake() {
        // A preassigned Parent skips the search; when the search fails, the coroutine finishes
        // setup and nothing below runs now.
        if (Parent == null && !TryFindParent()) {
            StartCoroutine(MakeATryFindParentLater());
            return;
        }

        // Skips the UI search entirely: no ChildEventInit, no listeners, and OnPointerDown ignores
        // presses.
        if (_doNotFindUI) {
            _instance = gameObject;
            gameObject.SendMessage("EventListenerReady", SendMessageOptions.DontRequireReceiver);
            return;
        }

        if (_attachThisGameObject) {
            _instance = gameObject;
        } else if (!TryFindUI()) {
            // for example NavbarButtons can be instantiated later in RootMenu so we should try to find
            StartCoroutine(MakeATryFindUILater());
            return;
        }

        OnSearchCompleted();
    }

    #endregion

    private bool TryFindParent() {
        var allParents = GetComponentsInParent<Component>().OfType<FrameUI>();
        FrameUI[] frameUIs = allParents as FrameUI[] ?? allParents.ToArray();
        // Because && binds tighter than ||, a FrameUI elsewhere qualifies unless
        // IgnoredByChildren, while one on this object qualifies only when _canBeParent. The first
        // match, searching from this object upward, wins.
        foreach (FrameUI parent in frameUIs.Where(p => !p.IgnoredByChildren && p != GetComponent<FrameUI>() || _canBeParent && p == GetComponent<FrameUI>())) {
            Parent = parent;
            break;
        }

        return Parent;
    }

    /// <summary>
    /// Priority is a Button here, then any UIBehaviour here, then the first UIBehaviour among this
    /// object and its children.
    /// </summary>
    private bool TryFindUI() {
        var button = GetComponent<Button>();
        if (button) {
            _instance = button;
            return true;
        }

        var uiBehaviour = GetComponent<UIBehaviour>();
        if (uiBehaviour) {
            _instance = uiBehaviour;
            return true;
        }

        var component = GetComponentsInChildren<Component>().OfType<UIBehaviour>().ToList();
        if (component.Count == 0) {
            return false;
        }

        _instance = component.First();
        return true;
    }

    private IEnumerator MakeATryFindParentLater() {
        // Due some weirdness search parent can failed, but later we will find it (for example HitEffect)
        int tryCount = 0;
        do {
            tryCount++;
            // Waits one frame before each attempt and gives up once tryCount exceeds 2000.
            yield return null;
        } while (!TryFindParent() && tryCount <= 2000);

        if (tryCount > 2000) {
            Debug.Log("More then " + 2000 + " are done, exiting");
            var parentCandidats = GetComponentsInParent<Component>().OfType<FrameUI>();
            FrameUI[] frameUIs = parentCandidats as FrameUI[] ?? parentCandidats.ToArray();
            // The list starts with a comma, for example ",Root,Menu".
            var candidates = frameUIs.Aggregate(string.Empty, (current, frameUI) => current + "," + frameUI.name);
            Debug.LogError("More then " + 2000 + " are done, Parent is null (" + gameObject.name + "; [" + (candidates ?? "null") + "])");
        } else {
            // Runs the rest of Awake's setup now that Parent is set.
            if (_doNotFindUI) {
                gameObject.SendMessage("EventListenerReady", SendMessageOptions.DontRequireReceiver);
                yield break;
            }

            if (_attachThisGameObject) {
                _instance = gameObject;
                OnSearchCompleted();
            } else if (!TryFindUI()) {
                // for example NavbarButtons can be instantiated later in RootMenu so we should try to find
                StartCoroutine(MakeATryFindUILater());
            } else {
                OnSearchCompleted();
            }
        }
    }

    private IEnumerator MakeATryFindUILater() {
        // For some reason search can failed, but later we will find it (for example HitEffect)
        int tryCount = 0;
        do {
            tryCount++;
            // Same retry with a limit of 200. On giving up it only logs, so the parent never
            // receives ChildEventInit.
            yield return null;
        } while (!TryFindUI() && tryCount <= 200);

        if (tryCount > 200) {
            Debug.Log(string.Format("More then {0} are done, exiting [{1}]", 200, gameObject.name));
        } else {
            OnSearchCompleted();
        }
    }

    public void OnPointerDown(PointerEventData eventData) {
        if (_instance == null || _doNotFindUI) {
            return;
        }

        // Buttons already forward clicks through the onClick listener, so sending here would
        // duplicate ChildEvent.
        if (_instance.GetType() == typeof(Button)) {
            return;
        }

        // Exact type match, so subclasses such as Toggle skip this check.
        if (_instance.GetType() == typeof(Selectable) && (Selectable)_instance != null && !((Selectable)_instance).interactable) {
            return;
        }

        // Only a plain Image or Text forwards presses; every other type sends nothing here.
        if (_instance.GetType() == typeof(Image) || _instance.GetType() == typeof(Text)) {
            SendMsg("ChildEvent");
        }
    }

    void SendMsg(string methodName) {
        // The receiver gets this GameObject as its argument, and a missing receiver method is not
        // an error.
        Parent.SendMessage(methodName, gameObject, SendMessageOptions.DontRequireReceiver);
    }

    private void OnSearchCompleted() {
        // Sent before any listener is attached, for every instance type including GameObject.
        SendMsg("ChildEventInit");
        var instanceType = _instance.GetType();
        if (instanceType == typeof(Button)) {
            ((Button)_instance).onClick.AddListener(() => SendMsg("ChildEvent"));
        } else if (instanceType == typeof(Toggle)) {
            ((Toggle)_instance).onValueChanged.AddListener(v => {
                SendMsg("ChildEvent");
            });
        } else if (instanceType != typeof(Image) && instanceType != typeof(Text) && instanceType != typeof(GameObject)) {
          Debug.Log("Unexpected _instance type + '" + instanceType + "'");
        }

        // Tells other components on this GameObject that setup finished.
        gameObject.SendMessage("EventListenerReady", SendMessageOptions.DontRequireReceiver);
    }
}
