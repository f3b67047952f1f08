/*
 * Groups a set of child frames under one form, so initializing, showing and hiding the form does
 * the same to them. It also passes focus between this form and the form it was opened over. Show
 * and Hide do nothing while the form or any child frame is moving. Show takes focus from BackForm
 * and Hide gives it back. Init also picks a scale factor for the current screen ratio.
 */
using System;
using UnityEngine;
using Assets.Scripts.Interfaces;

public class Form : Frame
{
    /// <summary>
    /// Filled from the hierarchy in Init when null or empty.
    /// </summary>
    public Frame[] frames;
    protected FadeEffect FadeEffectEffect;
    public float[] ScaleSet;
    protected float CurrScale = 1;
    [SerializeField]
    private bool _hasFocus = false;


    /// <summary>
    /// Used only when it implements IFrameEssential. Show and Hide ignore any other object.
    /// </summary>
    public object BackForm;

    public OnFinishMoveEvent FinishMove;

    public override bool HasFocus
    {
        get { return _hasFocus; }
        protected set { _hasFocus = value; }
    }

    public override void SetBackForm(object bf)
    {
        BackForm = bf;
    }

    public override void Init()
    {
        base.Init();

        if (ScaleSet != null) //这里进行了UI缩放.
        {
            // The ratio's integer value indexes ScaleSet. For example, a value of 2 with three
            // entries picks ScaleSet[2], while with two entries CurrScale stays 1. The local scale
            // itself is set back to one.
            if ((int)Interface.CurrScreenRatio < ScaleSet.Length)
            {
                CurrScale = ScaleSet[(int)Interface.CurrScreenRatio];

                transform.localScale = new Vector3(1, 1, 1);
            }
        }

        if (frames == null || frames.Length == 0)
        {
            // GetComponentsInChildren also returns Frame components on this GameObject. The loops
            // below skip frames whose object name equals the form's, which keeps the form from
            // calling itself.
            frames = gameObject.GetComponentsInChildren<Frame>();
        }

        if (frames != null)
        {
            foreach (Frame frame in frames)
            {
                if (frame != null && frame.gameObject.name != gameObject.name)
                {
                    frame.Init();
                }
            }
        }
    }

    public override Frame Show()
    {
        if (IsAnyFrameMoving())
        {
            return this;
        }

        // Only an inactive form unfocuses its back form and shows its children, but focus is taken
        // again on every call that is not blocked by movement.
        if (!IsActive)
        {
            IFrameEssential backf = BackForm as IFrameEssential;
            if (backf != null) backf.SetFocus(false);

            base.Show();

            if (frames != null)
            {
                foreach (Frame frame in frames)
                {
                    // Only children flagged showWithParentForm appear with the form, while Hide
                    // hides every child.
                    if (frame != null && frame.gameObject.name != gameObject.name && frame.showWithParentForm)
                    {
                        frame.Show();
                    }
                }
            }
        }

        SetFocus(true);

        return this;
    }

    public override Frame Hide()
    {
        if (IsAnyFrameMoving())
        {
            return this;
        }

        if (IsActive)
        {
            base.Hide();

            if (frames != null)
            {
                foreach (Frame frame in frames)
                {
                    if (frame != null && frame.gameObject.name != gameObject.name)
                    {
                        frame.Hide();
                    }
                }
            }

            // Focus goes back to the back form only after the children are hidden.
            IFrameEssential backf = BackForm as IFrameEssential;
            if (backf != null)
            {
                backf.SetFocus(true);
            }

        }
        return this;
    }

    public virtual void SetBack()
    {
        this.SetFocus(false);
    }

    public void QuitGame(Button btn)
    {
        Application.Quit();
    }

    public override void OnFinishMove()
    {
        if (FinishMove != null)
        {
            FinishMove.Invoke();
        }
    }

    /// <summary>
    /// Relies on frames having been set, as Init does.
    /// </summary>
    public bool IsAnyFrameMoving()
    {
        if (IsMoving)
        {
            return true;
        }
        foreach (Frame frame in frames)
        {
            if (frame != null && frame.IsMoving)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the runtime type, so a subclass reports its own type rather than Form.
    /// </summary>
    public override Type GetMyType()
    {
        return this.GetType();
    }
}
