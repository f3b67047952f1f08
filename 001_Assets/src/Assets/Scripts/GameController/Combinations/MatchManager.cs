/*
 * Finds runs of similar candies on the board and keeps only the best match among any that overlap.
 * GetCurrentMatches scans every visible cell of the live candy field and calls FindMatch on each
 * matchable candy. It merges the results through AddToMatches, numbers the survivors from the
 * static GameController.TotalMatchCount, and on JellyBears levels appends bears that have passed
 * the rope. FindMatch measures similar neighbours in four directions and builds a Match, around
 * the swapped pair when given a SwitchedField. It first tries a pairing of two swapped candies for
 * super candies, then a chain of finders ordered from the colored five pattern down to three in a
 * row. FillPossibleCombinations runs the same detection on a hypothetical swap and keeps one best
 * combination per swap pair through AddToCombinations.
 */
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;

/// <summary>
/// Holds no state of its own; it reads the singletons GameField.I and GameRules.I and updates
/// statics on GameController and TurnEvents.
/// </summary>
public class MatchManager  {
    /// <summary>
    /// Returns the de-duplicated matches on the live board for one pass, with ids already assigned,
    /// plus any jelly bear matches.
    /// </summary>
    public static List<Match> GetCurrentMatches(CandyField candyField)
    {
        List<Match> matches = new List<Match>();
        foreach (GamePosition pos in GameField.I.VisiblePositions)
        {
            Candy candy = candyField.GetCandy(pos);
            // Empty cells and candies that cannot be matched are skipped here, so FindMatch is
            // only called for candidates.
            if (candy == null || !candy.CanBeMatched)
            {
                continue;
            }
          
            Match currMatch = FindMatch(pos, candyField);
        
                
          
            if (currMatch==null) continue;

            // The new match may be dropped, or may push out weaker overlapping matches already
            // collected.
            AddToMatches(currMatch, matches);
        }

        // Ids continue from the running total and are one-based within this pass: with a total of
        // 10 and three matches, they get 11, 12 and 13 and the total becomes 13. Jelly bear
        // matches are appended afterwards, so they get no id and do not add to the total.
        for (int i = 1; i <= matches.Count; i++)
        {
            Match match = matches[i - 1];
            match.Id = GameController.TotalMatchCount + i;
        } 
        GameController.TotalMatchCount += matches.Count;
        if (GameRules.I.LevelSettings.Type == LevelType.JellyBears)
        {
            matches.AddRange(CheckJellyBears());
        }
        return matches;
    }

   
    /// <summary>
    /// Makes a single-candy JellyBear match for each pink bear whose JellyBear has passed the rope.
    /// Each call bumps TurnEvents.BearsCollected for every such bear, so calling it more than once
    /// per pass counts a bear again.
    /// </summary>
    static IEnumerable<Match> CheckJellyBears()
    {
        List<Match> newMatches = new List<Match>();
        foreach (Candy candy in GameField.I.PinkBears)
        {
            if ((candy.LCandy as JellyBear).PassedTheRope)
            {
                TurnEvents.BearsCollected++;
                Match match = new Match(candy) { Type = MatchType.JellyBear };
                newMatches.Add(match);
            }
        }
        return newMatches;
    }
    /// <summary>
    /// Tests one position on a field where the two cells of the switch are swapped. A match found
    /// there becomes a Combination keyed by that swap pair.
    /// </summary>
    public static void FillPossibleCombinations(GamePosition pos, SwitchedField switchedField, List<Combination> possibleCombinations)
    {
        PositionsPair switchPair = new PositionsPair(switchedField.First, switchedField.Second);

        Match match = FindMatch(pos, switchedField);

        if (match != null)
        {
            Combination comb = new Combination(switchPair, match);

            AddToCombinations(comb, possibleCombinations);
        }
    }

    /// <summary>
    /// Returns null for an empty, unmatchable or out-of-view cell, and also whenever no finder or
    /// super pairing completes the match.
    /// </summary>
    public static Match FindMatch(GamePosition pos, CustomGameField field)
    {
        Candy candy = field.GetCandy(pos);
        if (candy == null || !candy.CanBeMatched || !GameField.I.IsPosInView(pos))
        {
            return null;
        }


      

        bool switchedfield = field is SwitchedField;
        // Each length counts the similar neighbours in that direction, excluding the candy itself:
        // two similar candies to the left and one to the right give Left 2 and Right 1.
        var lengths = new Lengths()
        {
            Left = CheckDirectionForSameType(GamePosition.DirLeft, pos, candy, field),
            Right = CheckDirectionForSameType(GamePosition.DirRight, pos, candy, field),
            Up = CheckDirectionForSameType(GamePosition.DirUp, pos, candy, field),
            Down = CheckDirectionForSameType(GamePosition.DirDown, pos, candy, field),
        };

        Match match = null;
      

        // On a switched field a match is built only for the two swapped cells, so only matches
        // touching the swap count. The Match takes the info and position of the candy in the
        // opposite cell of the pair, then this cell. A candy at any other position leaves match
        // null.
        if (switchedfield)
        {
            GamePosition first = ((SwitchedField) field).First;
            GamePosition second = ((SwitchedField) field).Second;
            if (candy.Position.Equals(first))
            {
                match = new Match(field.GetCandy(second).Info, second, first, lengths);
            }
            else
            {
                if (candy.Position.Equals(second))
                {
                    match = new Match(field.GetCandy(first).Info, first, second,lengths);
                }
            }
        }
        else
        {
            match = new Match(candy.Info, candy.Position, lengths);
        }

        if (match == null)
        {
            return null;
        }

        // Worked out before the branch because both the super and the regular path use it to gate
        // the finder chain.
        bool oneColor = match.HasOneColor(lengths, field);
     
        

        // A super candy first tries to pair with its swap partner. Only if that fails does it fall
        // back to the ordinary patterns, and then only when the match can be completed and has one
        // colour.
        if (candy.IsSuperCandy)
        {
            if (!CheckSuperCandyMatch(candy, field, match, lengths))
            {
                if (match.CanBeCompleted() && oneColor)
                {
                    CheckRegularCandyMatch(match, lengths, field);
                }
            }
        }
        else
        {
            // Regular candies go straight to the pattern finders under the same two conditions.
            if (!candy.IsSuperCandy)
            {                
                if (match.CanBeCompleted() && oneColor)
                {
                    CheckRegularCandyMatch(match, lengths, field);
                }
            }
        }



        // A match that no finder or super pairing completed is discarded here.
        if (match.IsComplete())
        {
            return match;
        }
        return null;
    }



  



   
    #region SetUp matches
    /// <summary>
    /// New finders are built and linked on every call. Only the head is invoked, so the order of
    /// the SetSuccessor calls sets the priority, from the colored five pattern down to
    /// Match3Finder.
    /// </summary>
    private static void CheckRegularCandyMatch(Match match, Lengths lengths, CustomGameField field)
    {
     

        MatchFinder coloredmatch5finder = new ColoredMatch5Finder();
        MatchFinder match5finder = new Match5Finder();
        MatchFinder doublematch3finder = new DoubleMatch3Finder();
        MatchFinder match4finder = new Match4Finder();
        MatchFinder fishmatchfinder = new FishMatchFinder();
        MatchFinder match3finder = new Match3Finder();

        coloredmatch5finder.SetSuccessor(match5finder);
        match5finder.SetSuccessor(doublematch3finder);
        doublematch3finder.SetSuccessor(match4finder);
        match4finder.SetSuccessor(fishmatchfinder);
        fishmatchfinder.SetSuccessor(match3finder);

        coloredmatch5finder.FindMatch(match, lengths, field);
    }

    /// <summary>
    /// Returns true when the match has been filled as a pairing of the two swapped candies, with
    /// both positions added and a two-candy type set. It applies only to a hypothetical swap or to
    /// a candy that was really switched, and needs at least one similar neighbour.
    /// </summary>
    private static bool CheckSuperCandyMatch(Candy candy1, CustomGameField field, Match match, Lengths lengths)
    {
       

        bool fromswitch = field is SwitchedField;

        if (fromswitch || candy1.WasSwitched)
        {
            if (lengths.TotalLength() > 0)
            {
                Candy center = field.GetCandy(match.GetCenter());

                // On a hypothetical field the candy at the match centre must not be marked
                // switched. On the live board it must be marked switched.
                if (fromswitch && !center.WasSwitched || !fromswitch && center.WasSwitched)
                {
                    // The candies are then replaced by the actual swap pair, taken from the
                    // SwitchedField's First and Second or from the selector's first and second
                    // elements.
                    if (fromswitch)
                    {
                        var swField = field as SwitchedField;
                        candy1 = swField.GetCandy(swField.First);
                        center = swField.GetCandy(swField.Second);
                    }
                    else
                    {
                        Selector selector = GameField.I.Selector;
                        candy1 = field.GetCandy(selector.GetFirstElement());
                        center = field.GetCandy(selector.GetSecondElement());


                        // On the live board both selected cells must hold candies, and both must
                        // carry the switched flag.
                        if (candy1 == null || center == null || !candy1.WasSwitched || !center.WasSwitched)
                        {
                            return false;
                        }
                    }

                  
                    if (candy1.IsSimilar(center))
                    {
                        match.Add(candy1.Position);
                        match.Add(center.Position);

                        // Can be MatchType.None for pairs the table does not list, and the method
                        // still returns true.
                        match.Type = GetTwoCandiesMatchType(candy1, center);

                        return true;
                    }
                    
                }
            }
        }
        return false;
    }
    #region methodCheckDirectionWithLines

    /// <summary>
    /// Walks outward one cell at a time and counts consecutive matchable candies similar to
    /// compareWith. It stops at the first out-of-view, empty, unmatchable or dissimilar cell, and
    /// the start cell is never counted. If compareWith can match a single candy, the first similar
    /// neighbour returns 1. Example: two similar regular candies followed by an unselected
    /// SuperMatch5 gives 2.
    /// </summary>
    public static int CheckDirectionForSameType(GamePosition direction, GamePosition pos, Candy compareWith, CustomGameField fieldSource)
    {
        int count = 0;
       
        GamePosition nextPos = pos;
        
        GameField gameField = GameField.I;


        while (true)
        {
            nextPos += direction;
            if (gameField.IsPosInView(nextPos))
            {
                Candy next = fieldSource.GetCandy(nextPos);                
              
                if (next != null && next.CanBeMatched && next.IsSimilar(compareWith))
                {
                    if (compareWith.CanMatchSingleCandy) return 1;

                    bool isSelectedNext = false;

                    // The selected flag comes from the global selector on the live field and from
                    // the swap pair on a switched field. Any other field kind leaves it false.
                    if (fieldSource is CandyField)
                    {
                        isSelectedNext = gameField.Selector.Contains(nextPos);
                    }
                    else
                    {
                        if (fieldSource is SwitchedField)
                        {
                            isSelectedNext = ((SwitchedField)fieldSource).IsSwitchPair(nextPos);
                        }
                    }
                    // A SuperMatch5 next to the start cell that is selected gives 1. If it is not
                    // selected, the walk stops before counting it.
                    if (next.ElementType == ElementType.SuperMatch5)
                    {
                        if (isSelectedNext)
                        {
                            return 1;
                        }
                        return count;
                    }
                    else
                    {
                        // A selected SuperColoredMatch5 gives 1. An unselected one is counted and
                        // the walk goes on.
                        if (next.ElementType == ElementType.SuperColoredMatch5)
                        {
                            if (isSelectedNext)
                            {
                                return 1;
                            }
                        }
                        else
                        {
                            // Other super candies end the run when they are not selected and their
                            // colour differs from the one being compared.
                            if (next.IsSuperCandy && !isSelectedNext && next.Color != compareWith.Color)
                            {
                                return count;
                            }
                        }
                    }
                   
                    count++;
                    continue;
                }
            }
            break;
        }
        return count;
    }

    /// <summary>
    /// Variant that compares against a CandyInfo on a CandyField, with no selection or single-candy
    /// handling. Any SuperMatch5 ends the run, as does a super candy of a different colour.
    /// </summary>
    public static int CheckDirectionForSameType(GamePosition direction, GamePosition pos, CandyInfo info, CandyField candyField)
    {
        int count = 0;
        
        GamePosition nextPos = pos;
       
        GameField gameField = GameField.I;

        while (true)
        {
            nextPos += direction;

            if (gameField.IsPosInView(nextPos))
            {
                Candy next = candyField.GetCandy(nextPos);
                
                if (next != null && next.CanBeMatched && next.IsSimilar(info))
                {
                    if (next.ElementType == ElementType.SuperMatch5)
                    {
                        return count;
                    }
                    else
                    {
                        if (next.IsSuperCandy && next.Color != info.Color)
                        {
                            return count;
                        }
                    }
                    count++;
                    continue;
                }
            }
            break;
        }
        return count;
    }

    #endregion
    #region methodAddToMatches
    /// <summary>
    /// Ignores null. Each position of the new match is checked against every stored match. An equal
    /// match, or an overlapping one that IsBetterThan the newcomer, blocks the add. Otherwise the
    /// overlapping stored match is removed on the spot.
    /// </summary>
    public static void AddToMatches(Match newMatch, List<Match> allmatches)
    {
        if (newMatch == null)
        {
            return;
        }
        bool add = true;

        foreach (GamePosition position in newMatch.CandyPositions)
        {
            for (int i = 0; i < allmatches.Count; i++)
            {
                Match oldMatch = allmatches[i];
                if (oldMatch.Equals(newMatch))
                {
                    add = false;
                   

                }
                else
                {
                    if (oldMatch.Contains(position))
                    {
                        if (oldMatch.IsBetterThan(newMatch))
                        {
                            add = false;
                        }
                        else
                        {
                            allmatches.Remove(oldMatch);
                            // Steps back so the element that shifted into slot i is not skipped
                            // after the removal.
                            i--;
                        }
                    }
                }
            }
        }
        if (add)
        {
            allmatches.Add(newMatch);
        }     
    }
    /// <summary>
    /// Works like AddToMatches, but overlap means the same swap pair, so the list keeps at most one
    /// combination per pair, the one whose match is best.
    /// </summary>
    public static void AddToCombinations(Combination newComb, List<Combination> allCombinations)
    {
        if (newComb == null)
        {
            return;
        }
        bool add = true;

        for (int i = 0; i < allCombinations.Count; i++)
        {

            var oldComb = allCombinations[i];
            if (oldComb.Equals(newComb))
            {
                add = false;
               
            }
            else
            {
                if (oldComb.SwitchPair.Equals(newComb.SwitchPair))
                {
                    if (oldComb.Match.IsBetterThan(newComb.Match))
                    {
                        add = false;
                    }
                    else
                    {
                        allCombinations.Remove(oldComb);
                        i--;
                    }
                }
            }
        }
        if (add)
        {
          
            allCombinations.Add(newComb);
        }     
    }
    #endregion

   
    /// <summary>
    /// Maps an unordered pair of element types to a combined match type; each pairing appears under
    /// both orders. Pairs not listed, such as two regular candies or a regular candy with a fish,
    /// give MatchType.None.
    /// </summary>
    static MatchType GetTwoCandiesMatchType(Candy candy1, Candy candy2)
    {
        switch (candy1.ElementType)
        {
            // Regular candies and all jelly bottle kinds behave alike and combine only with the
            // two match-five super types.
            case ElementType.Regular:
            case ElementType.JellyBottle:
            case ElementType.JellyBottleX2:
            case ElementType.JellyBottleX3:
                switch (candy2.ElementType)
                {
                    case ElementType.SuperMatch5:
                        return MatchType.Match5AndRegular;
                    case ElementType.SuperColoredMatch5:
                        return MatchType.ColoredMatch5AndRegular;
                }
                break;
            case ElementType.SuperFish:
                switch (candy2.ElementType)
                {
                    case ElementType.SuperFish:
                        return MatchType.FishAndFish;
                    case ElementType.SuperMatch4H:
                    case ElementType.SuperMatch4V:
                        return MatchType.FishAndMatch4;
                    case ElementType.SuperDoubleMatch3:
                        return MatchType.FishAndDoubleMatch3;
                    case ElementType.SuperMatch5:
                        return MatchType.Match5AndFish;
                    case ElementType.SuperColoredMatch5:
                        return MatchType.FishAndColoredMatch5;
                }
                break;
            case ElementType.SuperMatch4H:
            case ElementType.SuperMatch4V:
                switch (candy2.ElementType)
                {
                    case ElementType.SuperFish:
                        return MatchType.FishAndMatch4;
                    case ElementType.SuperMatch4H:
                    case ElementType.SuperMatch4V:
                        return MatchType.Match4AndMatch4;
                    case ElementType.SuperDoubleMatch3:
                        return MatchType.Match4AndDoubleMatch3;
                    case ElementType.SuperMatch5:
                        return MatchType.Match5AndMatch4;
                    case ElementType.SuperColoredMatch5:
                        return MatchType.Match4AndColoredMatch5;
                }
                break;
            case ElementType.SuperDoubleMatch3:
                switch (candy2.ElementType)
                {
                    case ElementType.SuperFish:
                        return MatchType.FishAndDoubleMatch3;
                    case ElementType.SuperMatch4H:
                    case ElementType.SuperMatch4V:
                        return MatchType.Match4AndDoubleMatch3;
                    case ElementType.SuperDoubleMatch3:
                        return MatchType.DoubleMatch3AndDoubleMatch3;
                    case ElementType.SuperMatch5:
                        return MatchType.Match5AndDoubleMatch3;
                    case ElementType.SuperColoredMatch5:
                        return MatchType.DoubleMatch3AndColoredMatch5;
                }
                break;
            case ElementType.SuperMatch5:
                switch (candy2.ElementType)
                {
                    case ElementType.Regular:
                    case ElementType.JellyBottle:
                    case ElementType.JellyBottleX2:
                    case ElementType.JellyBottleX3:
                        return MatchType.Match5AndRegular;
                    case ElementType.SuperFish:
                        return MatchType.Match5AndFish;
                    case ElementType.SuperMatch4H:
                    case ElementType.SuperMatch4V:
                        return MatchType.Match5AndMatch4;
                    case ElementType.SuperDoubleMatch3:
                        return MatchType.Match5AndDoubleMatch3;
                    case ElementType.SuperMatch5:
                        return MatchType.Match5AndMatch5;
                    case ElementType.SuperColoredMatch5:
                        return MatchType.Match5AndColoredMatch5;
                }
                break;
            case ElementType.SuperColoredMatch5:
                switch (candy2.ElementType)
                {
                    case ElementType.Regular:
                    case ElementType.JellyBottle:
                    case ElementType.JellyBottleX2:
                    case ElementType.JellyBottleX3:
                        return MatchType.ColoredMatch5AndRegular;
                    case ElementType.SuperFish:
                        return MatchType.FishAndColoredMatch5;
                    case ElementType.SuperMatch4H:
                    case ElementType.SuperMatch4V:
                        return MatchType.Match4AndColoredMatch5;
                    case ElementType.SuperDoubleMatch3:
                        return MatchType.DoubleMatch3AndColoredMatch5;
                    case ElementType.SuperMatch5:
                        return MatchType.Match5AndColoredMatch5;
                    case ElementType.SuperColoredMatch5:
                        return MatchType.ColoredMatch5AndColoredMatch5;
                }
                break;
        }
        return MatchType.None;
    }
    #endregion

   
}
