/*
 * Base field element that holds its type and color info, its grid position, and flags for
 * selection and movement. Disable and Enable switch both flags together unless a subclass's
 * CanBeDisabled returns false. Clear and DestroyElement both go through OnDestroy, which detaches
 * the element from the candy field only while the candy at its position still refers to this
 * element.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public abstract class LogicElement
{
    public CandyInfo Info;
    #region Position

    protected GamePosition _position = GamePosition.Empty;

    public virtual GamePosition Position
    {
        get { return _position; }
        set { _position = value; }
    }

    #endregion

    public ElementType ElementType
    {
        get { return Info.Type; }
    }

    protected RewardData RewardInfo = new RewardData();

    public abstract LogicElement CreateInstance();

    protected bool СanBeSelected;

    protected bool CanBeMoved;

	public bool HasMovingAnimation;

    protected GameField GameField;

    protected LogicElement(ElementType type)
    {
        Info = new CandyInfo(type, CandyColor.None);
        GameField = global::GameField.I;
        СanBeSelected = true;
        CanBeMoved = true;
		HasMovingAnimation = true;
    }

    public virtual void OnDestroy()
	{
		if (GameField != null && GameField.CandyField != null)
		{
			Candy candy = GameField.GetCandy(Position);
			if (candy != null)
			{
				// A different element may already occupy this cell, and that element must not be
				// removed.
				if (candy.LCandy.Equals(this))
				{
					GameField.CandyField.SetElement(Position, null);
					candy.LCandy.Position = GamePosition.Empty;
				}
			}
		}
	}

    public virtual void Clear()
    {
        OnDestroy();
        // Resets the position even when OnDestroy did not touch the field.
        Position = GamePosition.Empty;
    }

    public void Disable()
    {
        if (CanBeDisabled())
        {
            CanBeMoved = false;
            СanBeSelected = false;
        }
    }

    public void Enable()
    {
        if (CanBeDisabled())
        {
            CanBeMoved = true;
            СanBeSelected = true;
        }
    }

    public virtual bool CanMove()
    {
        return CanBeMoved;
    }

    protected virtual bool CanBeDisabled()
    {
        return true;
    }

    public bool CanBeSelected()
    {
        return СanBeSelected;
    }

    public virtual void DestroyElement()
    {
        Clear();
    }

    public LogicElement GetSample()
    {
        // Only the color is copied; position and flags keep the new instance's constructor
        // defaults.
        var s = CreateInstance();
        s.Info.Color = Info.Color;
        return s;
    }

    public virtual string GetName()
    {
        return "BaseElement";
    }

    public virtual string GetDefaultName()
    {
        return GetName();
    }

    public override string ToString()
    {
        // Example: name, a colon, the type, and then the position text with no separator.
        return GetName() + ":" + ElementType + Position;
    }
}

public class RewardData
{
    public int OnDestroy ;
    public List<int> OnHit = new List<int>() ;
}
