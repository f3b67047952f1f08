/*
 * Spreads chocolate by one cell per call. Spawn scans every visible brick of the given chocolate
 * type and gathers the distinct in-view neighbours that hold a regular brick and a regular candy.
 * It then picks one at random, destroys its candy and swaps its brick for a new chocolate brick.
 * Each spread raises TurnEvents.ChocolateLeft, which CollectChocolateCondition reads as progress,
 * so the amount of chocolate left to clear grows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// chocolate spreads: in a turn when no chocolate was hit, one chocolate of each kind takes a neighbouring
/// regular cell and eats its candy
/// </summary>
public class ChocolateManager
{
    private static ChocolateManager _instance;

    public static ChocolateManager I
    {
        get { return _instance ?? (_instance = new ChocolateManager()); }
    }

    public void SpawnBrownChocolate()
    {
        Spawn(ElementType.BrownChocolateBrick, BT.Cho);
    }

    public void SpawnWhiteChocolate()
    {
        Spawn(ElementType.WChocolateBrick, BT.WCh1);
    }

    private bool Spawn(ElementType type, BT bt)
    {
        GameField field = GameField.I;
        // No spreading once the level is over or while no field exists.
        if (TurnEvents.IsLevelFinished || field == null)
        {
            return false;
        }

        var targets = new List<GamePosition>();
        foreach (GamePosition pos in field.VisiblePositions)
        {
            Brick brick = field.BricksField.GetBrick(pos);
            if (brick == null || brick.ElementType != type)
            {
                continue;
            }
            foreach (GamePosition dir in GamePosition.Direct4)
            {
                GamePosition next = pos + dir;
                // A cell next to two chocolates is added only once, so every target has the same
                // chance of being picked.
                if (!field.IsPosInView(next) || targets.Contains(next))
                {
                    continue;
                }
                Brick nextBrick = field.BricksField.GetBrick(next);
                Candy candy = field.GetCandy(next);
                if (nextBrick != null && candy != null && nextBrick.ElementType == ElementType.RegularBrick
                    && candy.ElementType == ElementType.Regular)
                {
                    targets.Add(next);
                }
            }
        }
        if (targets.Count == 0)
        {
            return false;
        }

        // Random.Range with ints excludes the upper bound, so with three targets the index is 0, 1
        // or 2.
        GamePosition target = targets[Random.Range(0, targets.Count)];
        Candy eaten = field.GetCandy(target);
        // The candy is removed from its cell before its view is destroyed.
        field.CandyField.SetElement(target, null);
        eaten.Position = GamePosition.Empty;
        eaten.DestroyView(null);

        Brick oldBrick = field.BricksField.GetBrick(target);
        Brick newBrick = field.BricksField.CreateBrick(type);
        newBrick.BT = bt;
        // The new brick takes over the old brick's movement and soda settings, and keeps the old
        // brick as its Follower.
        newBrick.MoveDirection = oldBrick.MoveDirection;
        newBrick.SodaMoveDirection = oldBrick.SodaMoveDirection;
        newBrick.InSoda = oldBrick.InSoda;
        newBrick.Even = oldBrick.Even;
        field.BricksField.SetElement(target, newBrick);
        newBrick.Follower = oldBrick;
        newBrick.UpdateSprite();

        TurnEvents.ChocolateLeft++;
        LogicBrick.UpdateProgress();
        if (SoundManager.I != null)
        {
            SoundManager.I.PlayChocolateSpawn();
        }
        return true;
    }
}
