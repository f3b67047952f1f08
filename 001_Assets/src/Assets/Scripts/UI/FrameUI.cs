/*
 * Routes registration and input events from child UI objects to handlers on a frame. A child's
 * name loses its trailing digits and is then matched against the comma-separated keys of an event
 * dictionary. Failing that, it is matched against ChildrenNames, where a match calls, through
 * SendMessage, a method named after the child. ChildEventInit counts recognised children and runs
 * OnAllChildrenInitialized when the count reaches the total declared by ChildrenNames. Show and
 * Hide only switch state when the frame is not moving and the state would actually change.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

    public delegate void FrameAction(object obj, GameObject child);

    public delegate void FrameAction<in T>(T obj, GameObject child);

public interface IChildEventHandlerUI
{
    void ChildEvent(GameObject child);
}

public class FrameUI : Frame, IChildEventHandlerUI
{
    public bool IgnoredByChildren;

    protected virtual string[] ChildrenNames
    {
        get
        {
            return null;
        }
    }

    protected virtual Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get
        {
            return null;
        }
    }

    protected virtual Dictionary<string, FrameAction> ChildrenEventDict
    {
        get
        {
            return null;
        }
    }

    protected int ChildCounter;

    public int ChildrenCount
    {
        get
        {
            // An entry such as "Slot[3]" counts as three children, and a plain name counts as one.
            return ChildrenNames.Sum(n => ChildCount(n));
        }
    }

    public override Frame Show()
    {
        if (Active == false)
        {
            return this;
        }

        if (_isMoving == false && IsActive == false)
        {
            // SetAsActive runs before OnShow, so the hook sees the frame already switched on.
            SetAsActive(true);
            OnShow();
        }

        return this;
    }

    public override Frame Hide()
    {
        if (Active == false)
        {
            return this;
        }

        if (_isMoving == false && IsActive == true)
        {
            SetAsActive(false);
            OnHide();
        }

        return this;
    }

    public virtual void ChildEventInit(GameObject child)
    {
        if (child == null)
        {
            return;
        }

        // The child is counted before any matching, and the unknown-child branch below takes the
        // count back. While the init dictionary is present, a child is counted even if no key
        // matches it.
        ChildCounter += 1;
        if (ChildrenNames == null && ChildrenEventDict == null && ChildrenEventInitDict == null)
        {
            return;
        }

        var childName = child.name;
        // Trailing digits are dropped, so "Slot2" and "Slot10" both match the name "Slot".
        GetNum(ref childName);

        if (ChildrenEventInitDict != null)
        {
            var matchingKeys = from key in ChildrenEventInitDict.Keys where key.Split(',').Any(n => n.Equals(NameOnly(childName), StringComparison.OrdinalIgnoreCase)) select key;

            foreach (var key in matchingKeys)
            {
                ChildrenEventInitDict[key](this, child);
            }
        }
        else if (ChildrenNames != null && ChildrenNames.Any(n => NameOnly(n).Equals(childName, StringComparison.OrdinalIgnoreCase)))
        {
            // Calls a method such as SlotChildEventInit on this object's components, if one
            // exists.
            SendMessage(childName + "ChildEventInit", child, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            ChildCounter -= 1;
            Debug.Log("Unknown child with name " + child.name + " (" + gameObject.name + ")");
        }

        // Because this tests equality, the hook runs once, when the last declared child arrives.
        if (ChildrenNames != null && ChildCounter == ChildrenCount)
        {
            OnAllChildrenInitialized();
        }
    }

    protected virtual void OnAllChildrenInitialized() { }

    public virtual void ChildEvent(GameObject child)
    {

        // The && binds tighter than ||, so events are dropped when the frame is moving, when child
        // is null, or when both lookup sources are null.
        if (IsMoving || child == null || ChildrenNames == null && ChildrenEventDict == null) return;

        var btn = child.GetComponent<UnityEngine.UI.Button>();
        if (btn != null)
        {
            // A non-interactable button drops the event silently, with no click sound.
            if (!btn.interactable) return;

            SoundManager.I.PlayClick();
        }

        var childName = child.name;
        GetNum(ref childName);

        if (ChildrenEventDict != null)
        {
            // Unlike the init lookup, keys are compared directly with the stripped name, with no
            // bracket removal.
            var matchingKeys = from key in ChildrenEventDict.Keys where key.Split(',').Any(n => n.Equals(childName, StringComparison.OrdinalIgnoreCase)) select key;

            foreach (var key in matchingKeys)
            {
                ChildrenEventDict[key](this, child);
            }
        }
        else if (ChildrenNames != null && ChildrenNames.Any(n => NameOnly(n).Equals(childName, StringComparison.OrdinalIgnoreCase)))
        {
            SendMessage(childName + "ChildEvent", child, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            Debug.Log("Unknown child with name " + child.name + " (" + gameObject.name + ")");
        }
    }

    protected static int? GetNum(ref string name)
    {
        int num;
        // For example, "Item07" returns 7 and leaves name as "Item". A digit run too large for int
        // is still stripped, but it returns 0 because TryParse fails.
        var numStr = Regex.Match(name, @"\d+$").Value;
        if (numStr.Length == 0)
        {
            return null;
        }

        int.TryParse(numStr, out num);
        name = name.Substring(0, name.Length - numStr.Length);
        return num;
    }

    /// <summary>
    /// Parses the number the same way but leaves the caller's string untouched.
    /// </summary>
    public static int? GetNum(string name)
    {
        int num;
        var numStr = Regex.Match(name, @"\d+$").Value;
        if (numStr.Length == 0)
        {
            return null;
        }

        int.TryParse(numStr, out num);
        return num;
    }

    protected static Dictionary<string, FrameAction> ConvertFDType<T>(Dictionary<string, FrameAction<T>> d)
    {
        // Each wrapper casts obj to T when invoked. Handlers receive this, so T must be a type the
        // frame can be cast to, or the call throws InvalidCastException.
        return d.ToDictionary(k => k.Key, v => (FrameAction)((obj, child) => v.Value((T)obj, child)));
    }

    private static string NameOnly(string name)
    {
        // Keeps the text before the first bracket, so "Slot[3]" gives "Slot".
        return name.Split("[]".ToCharArray())[0];
    }

    private static int ChildCount(string name)
    {
        var parts = name.Split("[]".ToCharArray());
        if (parts.Length == 1)
        {
            return 1;
        }

        // parts[1] is the text inside the brackets, so "Slot[]" and "Slot[0]" both fall back to 1.
        var num = GetNum(parts[1]);
        if (num == null || (num != null && num.Value <= 0))
        {
            return 1;
        }

        return num.Value;
    }

    protected static Dictionary<string, FrameAction> Union<T>(Dictionary<string, FrameAction> D1, Dictionary<string, FrameAction<T>> D2)
    {
        return FrameUIExtensions.Union(D1, D2);
    }

    protected static string[] Union(string[] a1, string[] a2)
    {
        // Duplicates are kept, so a repeated name raises ChildrenCount.
        return a1.Concat(a2).ToArray();
    }
}
