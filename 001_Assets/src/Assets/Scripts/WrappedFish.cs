using System.Collections.Generic;

/// <summary>
/// fish wrapped under bricks: a wrapped fish is freed (becomes a fish candy) once the bricks over its cell are gone
/// </summary>
public static class WrappedFish
{
    private static readonly Dictionary<GamePosition, CandyColor> _wrapped = new Dictionary<GamePosition, CandyColor>();

    public static void TryFreeSomeFish()
    {
        var field = GameField.I;
        foreach (var pos in new List<GamePosition>(_wrapped.Keys))
        {
            Brick brick = field.BricksField.GetBrick(pos);
            if (brick == null || brick.ElementType != ElementType.RegularBrick)
            {
                continue;
            }
            field.ReplaceCandy(pos, new CandyInfo(ElementType.SuperFish, _wrapped[pos]));
            _wrapped.Remove(pos);
        }
    }

    public static void Clear()
    {
        _wrapped.Clear();
    }
}
