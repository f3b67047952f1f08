/*
 * Holds one pending hit: its type, source match, delay, reward, target data and an event raised
 * when it is applied. The position is copied at construction and, when a candy is attached,
 * follows that candy's current position instead.
 */
using System;
using UnityEngine;

public class Hit
{
    public float Delay;
    public HitType Type;
    public Match Match;
    public CandyInfo Replacement;
    public GamePosition Destination;
    public CandyInfo NewInfo;
    public bool IsBeingProcessed;
    public Candy Candy;
    public int Reward = 0;
    public event EventHandler OnHitApplied = delegate { };
    GamePosition _position;

    public Hit(HitType type, Match match, GamePosition pos, float delay, int reward = 0, bool addCandy = false)
    {
        Type = type;
        Match = match;
        Delay = delay;
        Reward = reward;
        _position = pos.CreateCopy();
        if (addCandy)
            Candy = GameField.I.GetCandy(_position);
    }

    /// <summary>
    /// The copy gets no Candy and takes the source's Position at copy time; Replacement,
    /// Destination, NewInfo and handlers are not copied.
    /// </summary>
    public Hit(Hit hit):this (hit.Type, hit.Match, hit.Position, hit.Delay, hit.Reward)
    {
        
    }

    public GamePosition Position
    {
        get {
            if (Candy != null && !Candy.Position.Equals(GamePosition.Empty))
            {
                return Candy.Position;
            }
            return _position;
        }
    }

    public override string ToString()
    {
        return "type: " + Type + ", pos: " + Position + ", delay: " + Delay + ", match: " + Match;
    }

    public void HitIsApplied(LogicCandy lcandy)
    {
        OnHitApplied(lcandy, EventArgs.Empty);
    }
}
