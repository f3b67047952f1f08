/*
 * Pairs a LogicCandy, which answers the rule questions (type, colour, matching, moving), with an
 * optional DisplayCandy whose transform is animated with DOTween. Board queries join the logic's
 * answer with board state: CanBeMatched also asks GameField.I about the cell, and it turns false
 * while the view is being destroyed. Two tweens are kept apart, one for moves (what IsMoving
 * reports) and one for effects such as the hint hop and the spin, so starting an effect never
 * cancels a move. Every method that touches the view checks DCandy for null first.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// a candy on the board: its logic (kind, colour, what a hit does) and its display object (moves, effects)
/// </summary>
public class Candy : GameElement
{
    public LogicCandy LCandy { get; private set; }
    /// <summary>
    /// Can be null; the logic still works without a view.
    /// </summary>
    public DisplayCandy DCandy { get; private set; }

    // called when a move of the candy ends (the callee may start another move and set a new one)
    public Action OnElementFinishMove;
    /// <summary>
    /// LogicCandy.GetSwitchPartner returns the other selected candy only while that candy's flag is
    /// true.
    /// </summary>
    public bool WasSwitched;
    /// <summary>
    /// True from DestroyView until the shrink ends; meanwhile CanBeMatched and CanMove are false.
    /// </summary>
    public bool IsDestroying { get; private set; }

    private Tween _moveTween;
    private Tween _effectTween;

    public Candy(LogicCandy logic, DisplayCandy display)
    {
        LCandy = logic;
        DCandy = display;
    }

    public override GamePosition Position
    {
        get { return LCandy.Position; }
        set { LCandy.Position = value; }
    }

    public override ElementType ElementType
    {
        get { return LCandy.ElementType; }
        // Assignments are ignored; the type always comes from the logic candy.
        set { }
    }

    public override Color RGBcolor
    {
        get { return ToRGBcolor(Color); }
        // Assignments are ignored; the colour is derived from Color on every read.
        set { }
    }

    public CandyInfo Info
    {
        get { return LCandy.Info; }
    }

    public CandyColor Color
    {
        get { return Info.Color; }
    }

    public bool CanBeMatched
    {
        get { return LCandy.CanBeMatched && !IsDestroying && GameField.I.CanCandyMatchAt(Position); }
    }

    public bool IsSuperCandy
    {
        get { return LCandy.IsSuperCandy; }
    }

    public bool CanMatchSingleCandy
    {
        get { return LCandy.CanMatchSingleCandy; }
    }

    public bool IsMoving
    {
        get { return _moveTween != null; }
    }

    public bool CanMove()
    {
        return LCandy.CanMove() && !IsDestroying;
    }

    public bool ProtectsBrick()
    {
        return LCandy.ProtectsBrick;
    }

    /// <summary>
    /// The rules are checked in order: both candies must be matchable; then an equal colour other
    /// than None; then a SuperMatch5 on either side, or two super candies; last, a colouring candy,
    /// but only with its switch partner. For example, a red candy and a SuperMatch5 match by the
    /// third rule, while a red and a blue candy do not.
    /// </summary>
    public bool IsSimilar(Candy other)
    {
        if (other == null || !CanBeMatched || !other.CanBeMatched)
        {
            return false;
        }
        if (Color != CandyColor.None && Color == other.Color)
        {
            return true;
        }
        if (ElementType == ElementType.SuperMatch5 || other.ElementType == ElementType.SuperMatch5
            || IsSuperCandy && other.IsSuperCandy)
        {
            return true;
        }
        // a colouring candy goes with any candy it is switched with
        return (ElementType == ElementType.SuperColoredMatch5 || other.ElementType == ElementType.SuperColoredMatch5)
               && GameField.I.IsSwitchPair(this, other);
    }

    public bool IsSimilar(CandyInfo info)
    {
        // A None colour never counts, so colourless candies never match an info.
        return CanBeMatched && Color != CandyColor.None && Color == info.Color;
    }

    public void UpdateView()
    {
        if (DCandy == null)
        {
            return;
        }
        // Name and sprite both come from GetName; with LogicCandy's default, a red candy gets
        // "candy_red".
        DCandy.name = LCandy.GetName();
        DCandy.GetComponent<SpriteRenderer>().sprite = ResourseManager.GetSprite(LCandy.GetName());
    }

    public void Move(float time, Vector3 target)
    {
        // A new move replaces a running one, and the killed tween's OnComplete does not run.
        if (_moveTween != null)
        {
            _moveTween.Kill();
        }
        if (DCandy == null)
        {
            return;
        }
        _moveTween = DCandy.transform.DOLocalMove(target, time).SetEase(Ease.Linear).OnComplete(() =>
        {
            // This is cleared before the callback, so IsMoving is false there and the callback can
            // start the next move.
            _moveTween = null;
            if (OnElementFinishMove != null)
            {
                OnElementFinishMove();
            }
        });
    }

    public void ChangeLayer(int delta)
    {
        if (DCandy != null)
        {
            // The change is relative, so a raise is undone by the opposite delta.
            DCandy.SortingOrder += delta;
        }
    }

    public void StartRotating()
    {
        // Clears any previous effect and resets scale and rotation before the spin starts.
        StopDOTween();
        if (DCandy != null)
        {
            // Makes a full turn every 0.5 s and loops endlessly (-1) until StopDOTween or
            // DestroyView stops it.
            _effectTween = DCandy.transform.DOLocalRotate(new Vector3(0, 0, 360), 0.5f, RotateMode.FastBeyond360).SetAs(new TweenParams().SetLoops(-1));
        }
    }

    public void StopDOTween()
    {
        if (_effectTween != null)
        {
            _effectTween.Kill();
            _effectTween = null;
        }
        if (DCandy != null)
        {
            DCandy.transform.localScale = Vector3.one;
            DCandy.transform.localRotation = Quaternion.identity;
        }
    }

    // the hint: a short hop
    public void Jump()
    {
        // Skips while another effect plays; an endless spin never completes, so it blocks hops
        // until it is stopped.
        if (DCandy == null || _effectTween != null && _effectTween.IsActive() && !_effectTween.IsComplete())
        {
            return;
        }
        Transform t = DCandy.transform;
        // Grows to 1.2 over 0.2 s and shrinks back over 0.2 s, 0.4 s in all.
        _effectTween = DOTween.Sequence()
            .Append(t.DOScale(new Vector3(1.2f, 1.2f, 1f), 0.2f))
            .Append(t.DOScale(Vector3.one, 0.2f));
    }

    /// <summary>
    /// takes the display object off the board: it shrinks (flying to destination if any) and is destroyed
    /// </summary>
    public void DestroyView(GamePosition destination)
    {
        StopDOTween();
        if (_moveTween != null)
        {
            _moveTween.Kill();
            _moveTween = null;
        }
        // Dropped so that no finish-move callback fires for a candy that is going.
        OnElementFinishMove = null;
        if (DCandy == null)
        {
            return;
        }
        // Set only when there is a view to shrink; without a view the candy never counts as
        // destroying.
        IsDestroying = true;
        GameObject go = DCandy.gameObject;
        // Turned off at once, so the shrinking object can no longer be hit through its collider.
        go.GetComponent<BoxCollider2D>().enabled = false;
        // Shrinks to nothing in Movement.DestroyTime (0.2 s); with a destination, the move runs
        // alongside and both end together.
        Sequence s = DOTween.Sequence().Append(go.transform.DOScale(Vector3.zero, Movement.DestroyTime));
        if (destination != null)
        {
            s.Join(go.transform.DOLocalMove(destination.ToVector3(-10), Movement.DestroyTime));
        }
        s.OnComplete(() =>
        {
            IsDestroying = false;
            UnityEngine.Object.Destroy(go);
        });
    }

    /// <summary>
    /// None and any colour not listed give white; SCandyDoubleMatch3 tints its emission effect with
    /// this value.
    /// </summary>
    public static Color ToRGBcolor(CandyColor color)
    {
        switch (color)
        {
            case CandyColor.Red:
                return new Color(0.9f, 0.1f, 0.1f);
            case CandyColor.Green:
                return new Color(0.2f, 0.8f, 0.2f);
            case CandyColor.Blue:
                return new Color(0.3f, 0.6f, 1f);
            case CandyColor.DarkBlue:
                return new Color(0.1f, 0.1f, 0.7f);
            case CandyColor.Orange:
                return new Color(1f, 0.55f, 0f);
            case CandyColor.Yellow:
                return new Color(1f, 0.9f, 0.1f);
            case CandyColor.Purple:
                return new Color(0.6f, 0.2f, 0.8f);
            default:
                return UnityEngine.Color.white;
        }
    }

    public override string ToString()
    {
        return LCandy.ToString();
    }
}
