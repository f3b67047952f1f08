/*
 * Moves a UI frame between a hidden StartPosition and a ShownPosition by setting its local
 * position directly. It tracks a logical active flag separately from the GameObject's own active
 * state. Show and Hide run only when the GameObject itself is active and not flagged as moving,
 * and each acts only when the flag changes, calling the OnShow or OnHide hook before
 * repositioning. Back-button handling goes through Close to Hide, so subclasses can override any
 * step.
 */
using UnityEngine;
using System;

public class Frame : MonoBehaviour, IFrameEssential, Assets.Scripts.Interfaces.IMoveable
{
	public enum FloatingStyle
	{
		Jump,
		Float,
		Fade,
	}

    public FloatingStyle ShowFloatingStyle;

    public FloatingStyle HideFloatingStyle;

    public Vector3 StartPosition;

    public Vector3 ShownPosition;

    [SerializeField]
    private bool _active;

    [SerializeField]
    protected bool _isMoving;

    public bool showWithParentForm = true;

    public bool IsActive
    {
        get
        {
            return _active;
        }
        protected set
        {
            _active = value;
        }
    }

    public void SetAsActive(bool state)
    {
        IsActive = state;
    }

    public bool GetIsActive()
    {
        return IsActive;
    }

    /// <summary>
    /// Reports whether the frame is visible in the hierarchy, unlike IsActive, which is the logical
    /// shown state that Show and Hide set.
    /// </summary>
    public bool Active
    {
        get
        {
            return gameObject.activeInHierarchy;
        }
    }

    public bool IsMoving
    {
        get
        {
            return _isMoving;
        }
        set
        {
            _isMoving = value;
        }
    }

    public virtual void OnFinishMove() { }

    public virtual void OnStationReached() { }

    public virtual void Init() { }

    public virtual Frame Show()
    {
        // A second Show while already shown, or a Show during a move, does nothing; OnShow runs
        // before the jump to ShownPosition.
        if (this.gameObject.activeSelf == true && this._isMoving == false && IsActive == false)
        {
            OnShow();
            transform.localPosition = ShownPosition;
            SetAsActive(true);
        }

        return this;
    }

    public virtual Frame Show(Action action)
    {
        Frame result = Show();
        // The callback runs even when Show changed nothing.
        if (action != null)
        {
            action();
        }
        return result;
    }

    public virtual Frame Hide()
    {
        if (this.gameObject.activeSelf == true && this._isMoving == false && IsActive == true)
        {
            // Clearing the flag before OnHide means the hook already sees the frame as inactive.
            SetAsActive(false);
            OnHide();
            transform.localPosition = StartPosition;
            SetAsActive(false);
        }

        return this;
    }

    public virtual Frame Hide(Action action)
    {
        Frame result = Hide();
        if (action != null)
        {
            action();
        }

        return result;
    }

    public virtual void OnShow() { }

    public virtual void OnHide() { }

    public virtual void OnBackButton()
    {
        Close();
    }

    public virtual void Close()
    {
        Hide();
    }

    public virtual bool HasFocus { get; protected set; }

    public virtual void SetFocus(bool focus)
    {
        HasFocus = focus;
    }

    public virtual void SetBackForm(object bf)
    {
    }

    public virtual Type GetMyType()
    {
        return GetType();
    }
}
