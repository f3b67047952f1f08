/*
 * Shows a suggested match when the player idles. SelectMatchHint picks the best combination and
 * stores its candies. StartHint waits for the player's turn plus a delay, and StartJumping then
 * makes those candies jump repeatedly until StopHint runs. A shared start counter lets only the
 * StartHint call that brings it back to zero go on to jumping, and StopHint zeroes it to cancel
 * any waits still pending.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

class MatchHint
{
    private static List<Candy> _candies = new List<Candy>();
    /// <summary>
    /// Number of StartHint calls still waiting; StopHint resets it to zero, which cancels them all.
    /// </summary>
    private static int _startsCount = 0;

    public static Task HintTask = null;

    const float FirstDelay = 7f;
    const float Delay = 2f;


    private static readonly CandyField CandyField;

    public static void SelectMatchHint(List<Combination> possibleCombinations)
    {
        if (possibleCombinations.Count == 0)
        {
            return;
        }

        // Stops any running hint before the stored candies are replaced.
        Clear();               

        Combination comb = GetBestCombination(possibleCombinations);
        CandyField field = GameField.I.CandyField;

        foreach (GamePosition position in comb.Match.CandyPositions)
        {
            Candy candy = field.GetCandy(position);
            if (candy != null)
            {
                _candies.Add(candy);
            }
        }       
    }

    private static Combination GetBestCombination(List<Combination> allCombinations)
    {
        // A later combination replaces the current best only if IsBetterThan says so, so ties go
        // to the earliest one.
        Combination best = allCombinations[0];
        for (int i = 1; i < allCombinations.Count; i++)
        {
            Combination curr = allCombinations[i];
            if (curr.IsBetterThan(best))
            {
                best = curr;
            }
        }
        best.Normalize();
        return best;
    }

    public static void StopHint()
    {
        _startsCount = 0;

        if (_isStarted)
        {
            _isStarted = false;
            foreach (var candy in _candies)
            {
                candy.StopDOTween();
            }
        }
        if (HintTask != null)
            HintTask.Stop();
    }

    public static void Clear()
    {
        StopHint();
        _candies.Clear();
    }

    private static bool _isStarted = false;

    public static IEnumerator StartHint()
    {
        _startsCount++;
        _isStarted = true;

        while (GameController.I.GameState != GameState.Player)
        {
            yield return null;
        }

        yield return new WaitForSeconds(FirstDelay);

        // The counter is zero only if StopHint ran during the wait, so this call was cancelled.
        if (_startsCount == 0)
            yield break;

        _startsCount--;

        // With two overlapping calls the counter is 2: the first to finish lowers it to 1 and
        // exits, and the second lowers it to 0 and shows the hint.
        if (_startsCount != 0 || !_isStarted)
            yield break;

        if (GameController.I.GameState != GameState.Player)
        {
            StopHint();
            // If it is no longer the player's turn, the wait starts over through a new task.
            HintTask = new Task(StartHint(), true);
            yield break;
        }

        GameField.I.StartCoroutine(StartJumping());
    }



    private static IEnumerator StartJumping()
    {
        // Ends once StopHint clears the flag or a new StartHint raises the counter.
        while (_isStarted && _startsCount == 0)
        {
            foreach (var candy in _candies)
            {
                candy.Jump();
            }
            yield return new WaitForSeconds(Delay);
        }
    }
}
