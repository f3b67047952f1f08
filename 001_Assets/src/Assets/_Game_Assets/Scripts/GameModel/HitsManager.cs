/*
 * Turns a detected Match into Hit objects queued on the GameField, with one handler per match type
 * or pair of swapped special candies. CreateMatchHits reads the two swapped positions from the
 * Selector and dispatches on match.Type. Most handlers queue SimpleRemove hits for the swapped
 * candies and then timed hits around them, using Delay values so effects play in sequence. The
 * line and explosion generators queue their hits themselves, and the line generators also return
 * them so callers can chain later timings. GetFishTarget picks a random target from the first
 * category that has candidates and records it in gameField.FishTargets, so later calls in the same
 * turn avoid positions already chosen.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class HitsManager
{
	/// <summary>
	/// Entry point for one match. The selector is read from the GameField.I singleton, and its
	/// positions stay null when it is null, in which case SetDestination takes its no-swap branch.
	/// Only the OnSimpleMatch path receives these positions; the other handlers read
	/// gameField.Selector themselves.
	/// </summary>
	public static void CreateMatchHits (Match match, GameField gameField)
	{
		Selector selector = GameField.I.Selector;
		GamePosition selectorFirst = null;
		GamePosition selectorSecond = null;
		
		if (selector != null) {
			selectorFirst = selector.GetFirstElement ();
			selectorSecond = selector.GetSecondElement ();
		}
		// Fish, Match4, DoubleMatch3, Match5 and ColoredMatch5 share OnSimpleMatch, and three
		// Match5 and ColoredMatch5 pairings share OnMatch5AndMatch5. A match type not listed here
		// queues no hits.
		switch (match.Type) {
			case MatchType.FishAndDoubleMatch3:
				OnFishAndDoubleMatch3 (match, gameField);
				break;
			case MatchType.Match3:
				OnMatch3 (match, gameField);
				break;
			case MatchType.JellyBear:
				OnJellyBear (match, gameField);
				break;
			case MatchType.Fish:
				OnSimpleMatch (match, gameField, selectorFirst, selectorSecond);
				break;
			case MatchType.Match4:
				OnSimpleMatch (match, gameField, selectorFirst, selectorSecond);
				break;
			case MatchType.DoubleMatch3:
				OnSimpleMatch (match, gameField, selectorFirst, selectorSecond);
				break;
			case MatchType.Match5:
				OnSimpleMatch (match, gameField, selectorFirst, selectorSecond);
				break;
			case MatchType.ColoredMatch5:
				OnSimpleMatch (match, gameField, selectorFirst, selectorSecond);
				break;
			case MatchType.Match5AndRegular:
				OnMatch5AndRegular (match, gameField);
				break;
			case MatchType.ColoredMatch5AndRegular:
				OnColoredMatch5AndRegular (match, gameField);
				break;
			case MatchType.Match5AndFish:
				OnMatch5AndSpecial (match, gameField);
				break;
			case MatchType.Match5AndMatch4:
				OnMatch5AndSpecial (match, gameField);
				break;
			case MatchType.Match5AndDoubleMatch3:
				OnMatch5AndSpecial (match, gameField);
				break;
			case MatchType.FishAndColoredMatch5:
				OnColoredMatch5AndSpecial (match, gameField);
				break;
			case MatchType.Match4AndColoredMatch5:
				OnColoredMatch5AndSpecial (match, gameField);
				break;
			case MatchType.DoubleMatch3AndColoredMatch5:
				OnColoredMatch5AndSpecial (match, gameField);
				break;
			case MatchType.Match4AndDoubleMatch3:
				OnMatch4AndDoubleMatch3 (match, gameField);
				break;
			case MatchType.Match4AndMatch4:
				OnMatch4AndMatch4 (match, gameField);
				break;
			case MatchType.DoubleMatch3AndDoubleMatch3:
				OnDoubleMatch3AndDoubleMatch3 (match, gameField);
				break;
			case MatchType.Match5AndMatch5:
				OnMatch5AndMatch5 (match, gameField);
				break;
			case MatchType.Match5AndColoredMatch5:
				OnMatch5AndMatch5 (match, gameField);
				break;
			case MatchType.ColoredMatch5AndColoredMatch5:
				OnMatch5AndMatch5 (match, gameField);
				break;
			case MatchType.FishAndMatch4:
				OnFishAndMatch4 (match, gameField);
				break;
			case MatchType.FishAndFish:
				OnFishAndFish (match, gameField);
				break;
		}
	}

	/// <summary>
	/// Builds a CandyInfo of type SuperDoubleMatch3 in the colour of the first swapped candy. It
	/// then queues a HitFish that carries that info from the first position to one fish target, and
	/// removes both swapped candies at once.
	/// </summary>
	private static void OnFishAndDoubleMatch3 (Match match, GameField gameField)
	{
		GamePosition first = gameField.Selector.GetFirstElement ();
		GamePosition second = gameField.Selector.GetSecondElement ();
		List<GamePosition> excludePositions = new List<GamePosition> { first, second };
		// Both swapped cells are excluded so the fish cannot target its own source. GetFishTarget
		// also records the result in FishTargets.
		GamePosition target = GetFishTarget (gameField, excludePositions);
		
		CandyInfo dm3 = new CandyInfo (ElementType.SuperDoubleMatch3, gameField.GetCandy (first).Info.Color);
		HitFish fishM5Hit = new HitFish (HitType.FishAndDM3, match, target, first, dm3);

		gameField.AddHit (new Hit (HitType.SimpleRemove, match, first, Delay.None));
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, second, Delay.None));
		gameField.AddHit (fishM5Hit);
	}
	
	/// <summary>
	/// Sends three fish, each carrying the first swapped candy's own Info, to three distinct
	/// targets, then removes both swapped candies. The exclusions are taken from
	/// match.CandyPositions [0] and [1], so the match needs at least two positions.
	/// </summary>
	private static void OnFishAndFish (Match match, GameField gameField)
	{
		GamePosition first = gameField.Selector.GetFirstElement ();
		GamePosition second = gameField.Selector.GetSecondElement ();
	
		
		List<GamePosition> targets = Get3FishTargets (gameField, match.CandyPositions [0], match.CandyPositions [1]);
		foreach (GamePosition target in targets) {
			HitFish fishM5Hit = new HitFish (HitType.Fish, match, target, first, gameField.GetCandy (first).Info);
			gameField.AddHit (fishM5Hit);
		}
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, first, Delay.None));
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, second, Delay.None));

	}
	
	/// <summary>
	/// Returns without queueing any hit if either swapped cell is empty.
	/// </summary>
	private static void OnFishAndMatch4 (Match match, GameField gameField)
	{
		GamePosition first = gameField.Selector.GetFirstElement ();
		GamePosition second = gameField.Selector.GetSecondElement ();
		Candy candy1 = gameField.GetCandy (first);
		Candy candy2 = gameField.GetCandy (second);
		if (candy1 == null || candy2 == null) {
			return;
		}
		// True only for the exact pair SuperFish and SuperMatch4V, in either swap order.
		bool isWithMatch4V = false;
		if (candy1.ElementType == ElementType.SuperFish && candy2.ElementType == ElementType.SuperMatch4V) {
			isWithMatch4V = true;
		} 
		else if (candy2.ElementType == ElementType.SuperFish && candy1.ElementType == ElementType.SuperMatch4V) {
			isWithMatch4V = true;
		}
			
		List<GamePosition> excludePositions = new List<GamePosition> { first, second };
		
		GamePosition target = GetFishTarget (gameField, excludePositions);

		// Example: SuperFish swapped with SuperMatch4V gives SuperFishMatch4, and SuperFish with
		// any other partner gives SuperFish3Color. The colour always comes from the first swapped
		// candy.
		ElementType eType = isWithMatch4V ? ElementType.SuperFishMatch4 : ElementType.SuperFish3Color;
		CandyInfo fm4 = new CandyInfo (eType, gameField.GetCandy (first).Info.Color);

		HitFish fishMatch4Hit = new HitFish (HitType.FishAndM4, match, target, first, fm4);

		gameField.AddHit (new Hit (HitType.SimpleRemove, match, first, Delay.None));
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, second, Delay.None));
		gameField.AddHit (fishMatch4Hit);
	}

	/// <summary>
	/// Shared by the Match5+Match5, Match5+ColoredMatch5 and ColoredMatch5+ColoredMatch5 pairs.
	/// Both swapped candies start rotating, and every other visible position gets a SingleCandyHit
	/// after Delay.M5.
	/// </summary>
	private static void OnMatch5AndMatch5 (Match match, GameField gameField)
	{
		SoundManager.I.PlayMatch5Effect ();
		GamePosition secondPosition = gameField.Selector.GetSecondElement ();
		GamePosition firstPosition = gameField.Selector.GetFirstElement ();

		gameField.GetCandy (secondPosition).StartRotating ();
		gameField.GetCandy (firstPosition).StartRotating ();

		foreach (GamePosition position in gameField.VisiblePositions) {
			if (position.Equals (secondPosition) || position.Equals (firstPosition))
				continue;
			gameField.AddHit (new Hit (HitType.SingleCandyHit, match, position, Delay.M5));
		}


		// The second candy is removed after Delay.M5, together with the board-wide hits and the
		// explosion effect shown on its cell. The first candy is removed immediately.
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, secondPosition, Delay.M5));
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, firstPosition, Delay.None));
		ParticleManager.ShowEffect (PartHitName.MegaExplosion, secondPosition, 1, Color.white, Delay.M5);
	}


	/// <summary>
	/// The candy at the second position must carry an SCandyDoubleMatch3 as LCandy, because the
	/// as-cast gives null for any other type. The candy is flagged as super before its special hit
	/// is queued at Delay.BetweenHits, and the first candy is simply removed.
	/// </summary>
	private static void OnDoubleMatch3AndDoubleMatch3 (Match match, GameField gameField)
	{
		GamePosition secondPosition = gameField.Selector.GetSecondElement ();
		GamePosition firstPosition = gameField.Selector.GetFirstElement ();
		Candy candy = gameField.GetCandy (secondPosition);
		SCandyDoubleMatch3 dm3Cand = candy.LCandy as SCandyDoubleMatch3;
		dm3Cand.IsSuperDoubleMatch3 = true;
		gameField.AddHit (new Hit (HitType.SingleCandyHitSpecial, match, secondPosition, Delay.BetweenHits));

		gameField.AddHit (new Hit (HitType.SimpleRemove, match, firstPosition, Delay.None));
	}
	
	/// <summary>
	/// Clears a three-wide cross centred on the second position. It clears the columns one step
	/// left, at and one step right, then the rows one step up, at and one step down.
	/// </summary>
	private static void OnMatch4AndDoubleMatch3 (Match match, GameField gameField)
	{
		SoundManager.I.PlayMatch4 ();
		GamePosition secondPosition = gameField.Selector.GetSecondElement ();
		GamePosition firstPosition = gameField.Selector.GetFirstElement ();

		gameField.AddHit (new Hit (HitType.SimpleRemove, match, secondPosition, Delay.None));
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, firstPosition, Delay.None));

		List<Hit> collectedHits = new List<Hit> ();
		GamePosition[] lines = new GamePosition[] {
			secondPosition + GamePosition.DirLeft,
			secondPosition,
			secondPosition + GamePosition.DirRight
		};
		// Each vertical call queues its own hits. collectedHits is kept only to time the
		// horizontal pass.
		foreach (GamePosition line in lines) {
			Hit hit = new Hit (HitType.SingleCandyHitSpecial, match, line, Delay.Match4);
			var vHits = HitsManager.GenerateVerticalLineOfHits (hit, gameField, true);
			collectedHits.AddRange (vHits);
		}
		

		// The leading 0f keeps Max from throwing on an empty list and makes the result at least
		// zero. Example: if the latest vertical hit is due at 0.6, the horizontal lines start at
		// 0.6 plus Delay.SodaCrush.
		float max = (new float[] { 0f }.Concat (collectedHits.Select (hit => hit.Delay))).Max ();

		lines = new GamePosition[] {
			secondPosition + GamePosition.DirUp,
			secondPosition,
			secondPosition + GamePosition.DirDown
		};

		// Passing hitFirstCandy true means each centre cell of a row is hit as well, at the
		// shifted start delay.
		foreach (GamePosition line in lines) {
			Hit hit = new Hit (HitType.SingleCandyHitSpecial, match, line, Delay.Match4);
			var hHits = HitsManager.GenerateHorizontalLineOfHits (hit, gameField, true, max + Delay.SodaCrush);
		}
	}
	
	/// <summary>
	/// Queues one hit, on the cell of the match that holds the SuperMatch5, found through
	/// match.GetCandyPosition in the CandyField. Whatever that hit spreads to is decided when hits
	/// are processed.
	/// </summary>
	private static void OnMatch5AndRegular (Match match, GameField gameField)
	{
		SoundManager.I.PlayMatch5Effect ();
		GamePosition matched5Position = match.GetCandyPosition (ElementType.SuperMatch5, gameField.CandyField);
		
		gameField.AddHit (new Hit (HitType.SingleCandyHit, match, matched5Position, Delay.None));
		
	}
	
	/// <summary>
	/// Same steps as OnMatch5AndRegular. It is used when a SuperMatch5 is swapped with a Fish,
	/// Match4 or DoubleMatch3.
	/// </summary>
	private static void OnMatch5AndSpecial (Match match, GameField gameField)
	{
		SoundManager.I.PlayMatch5Effect ();
		GamePosition matched5Position = match.GetCandyPosition (ElementType.SuperMatch5, gameField.CandyField);
		gameField.AddHit (new Hit (HitType.SingleCandyHit, match, matched5Position, Delay.None));
	
	}
	
	/// <summary>
	/// The ColoredMatch5 counterpart for special partners, keyed on the SuperColoredMatch5 cell.
	/// </summary>
	private static void OnColoredMatch5AndSpecial (Match match, GameField gameField)
	{
		SoundManager.I.PlayMatch5Effect ();
		GamePosition matched5Position = match.GetCandyPosition (ElementType.SuperColoredMatch5, gameField.CandyField);
		gameField.AddHit (new Hit (HitType.SingleCandyHit, match, matched5Position, Delay.None));

	}
	
	/// <summary>
	/// The ColoredMatch5 counterpart for a regular partner.
	/// </summary>
	private static void OnColoredMatch5AndRegular (Match match, GameField gameField)
	{
		SoundManager.I.PlayMatch5Effect ();
		GamePosition matched5Position = match.GetCandyPosition (ElementType.SuperColoredMatch5, gameField.CandyField);
		gameField.AddHit (new Hit (HitType.SingleCandyHit, match, matched5Position, Delay.None));

	}
	
	/// <summary>
	/// Each position is hit at once, with no replacement candy and no destination.
	/// </summary>
	private static void OnMatch3 (Match match, GameField gameField)
	{
		foreach (GamePosition position in match.CandyPositions) {
			gameField.AddHit (new Hit (HitType.SingleCandyHit, match, position, Delay.None));
		}
	}
	
	/// <summary>
	/// Only the first match position is hit, after Delay.BetweenHits.
	/// </summary>
	private static void OnJellyBear (Match match, GameField gameField)
	{
		gameField.AddHit (new Hit (HitType.SingleCandyHit, match, match.CandyPositions [0], Delay.BetweenHits));
	}
	
	/// <summary>
	/// Returns the match position nearest to failedReplPos by straight-line distance, counting only
	/// cells with a non-super candy. It starts from matchPositions [0] and keeps that entry unless
	/// a candidate is strictly closer, even when that first cell is empty or super. The list must
	/// not be empty. Example: from (3,3) with regular candies at (1,3), (2,3) and (4,3), the
	/// distances are 2, 1 and 1, so the tie keeps (2,3).
	/// </summary>
	private static GamePosition GetAlternativeReplacementPosition (List<GamePosition> matchPositions, GamePosition failedReplPos)
	{
		GamePosition closestPosition = matchPositions [0];
		Vector2 failedReplVector = new Vector2 (failedReplPos.x, failedReplPos.y);

		foreach (GamePosition pos in matchPositions) {
			// Candies are looked up through the GameField.I singleton, not through a field passed
			// in.
			var candy = GameField.I.GetCandy(pos);
			if (candy != null && !candy.IsSuperCandy)
			{
				Vector2 closestPositionVector = new Vector2 (closestPosition.x, closestPosition.y);
				Vector2 currentPositionVector = new Vector2 (pos.x, pos.y);

				float oldMag = (closestPositionVector - failedReplVector).magnitude;
				float newMag = (currentPositionVector - failedReplVector).magnitude;

				if (newMag < oldMag) {
					closestPosition = pos;
				}
			}
		}
		return closestPosition;
	}
	
	/// <summary>
	/// Chooses where the match's new special candy appears. That cell gets a hit at
	/// Delay.BetweenHits carrying match.GetReplacement(), and every other cell gets an immediate
	/// hit. Example: a Match4 across (2,5) to (5,5) whose swapped-in candy landed on (3,5) puts the
	/// replacement at (3,5). The other three cells then get (3,5) as their destination.
	/// </summary>
	private static void OnSimpleMatch (Match match, GameField gameField, GamePosition switchedPos1, GamePosition switchedPos2)
	{
		GamePosition replacementPosition = GamePosition.Empty;
		bool hasReplacement = false;
		// Stops at the first position accepted by HasReplacement. A super candy on that cell
		// clears the flag, so the replacement moves to the nearest regular cell instead.
		foreach (GamePosition position in match.CandyPositions) {
			hasReplacement = HasReplacement (match, switchedPos1, switchedPos2, position);
			if (hasReplacement) {
				replacementPosition = position;
				Candy candy = GameField.I.GetCandy(position);
				if(candy != null && candy.IsSuperCandy)
					hasReplacement = false;
				break;
			}
		}
		// Reached both when no position qualified, so replacementPosition is still
		// GamePosition.Empty, and when the qualifying cell held a super candy.
		if (!hasReplacement) {
			replacementPosition = GetAlternativeReplacementPosition (match.CandyPositions, replacementPosition);
		}
		Hit hit = new Hit (HitType.SingleCandyHit, match, replacementPosition, Delay.BetweenHits);
		hit.Replacement = match.GetReplacement ();

		gameField.AddHit (hit);
	
		// The replacement cell is skipped so it gets exactly one hit.
		foreach (GamePosition position in match.CandyPositions) {
			if (position.Equals (replacementPosition)) {
				continue;
			}
			hit = new Hit (HitType.SingleCandyHit, match, position, Delay.None);
			// OnSimpleMatch is reached only for the non-Match3 types routed to it in
			// CreateMatchHits, so every one of these hits goes through SetDestination.
			if (match.Type != MatchType.Match3) {
				SetDestination (hit, match, switchedPos1, switchedPos2);
			}
			gameField.AddHit (hit);
		}
	}
	
	/// <summary>
	/// Removes both swapped candies, then fires one full column and one full row through the second
	/// position.
	/// </summary>
	private static void OnMatch4AndMatch4 (Match match, GameField gameField)
	{
			
		GamePosition secondPosition = gameField.Selector.GetSecondElement ();
		GamePosition firstPosition = gameField.Selector.GetFirstElement ();
		
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, secondPosition, Delay.None));
		gameField.AddHit (new Hit (HitType.SimpleRemove, match, firstPosition, Delay.None));

		// This hit only supplies the origin and the match. It is not queued itself, and with
		// hitFirstCandy left false the centre cell receives only its SimpleRemove.
		Hit hit = new Hit (HitType.SingleCandyHitSpecial, match, secondPosition, Delay.Match4);
		HitsManager.GenerateVerticalLineOfHits (hit, gameField);
		HitsManager.GenerateHorizontalLineOfHits (hit, gameField);
	}
	
	/// <summary>
	/// Queues a hit of the given type on each of the four orthogonal neighbours that are in view.
	/// Neighbours that already have a queued hit with the same type, match and position are
	/// skipped, so repeated calls for one match do not stack duplicate hits on a cell.
	/// </summary>
	public static void AddTouchNeighborHits (GameField gameField, Hit currHit, Match match, HitType hitTypeToAdd)
	{
		GamePosition[] directions = GamePosition.Direct4;
		List<Hit> newHitsToAdd = new List<Hit> ();
		foreach (GamePosition direct in directions) {
			GamePosition pos = currHit.Position + direct;
			if (gameField.IsPosInView (pos) && !ContainsSimilarHit (gameField.HitQueue, hitTypeToAdd, match, pos)) {
				newHitsToAdd.Add (new Hit (hitTypeToAdd, match, pos, Delay.None));

			}
		}
		gameField.AddHit (newHitsToAdd);
	}
	
	/// <summary>
	/// The swapped cells themselves get no destination. With a swap, the first swapped position is
	/// preferred if it lies in the match, then the second, then the match centre. Without a swap,
	/// the centre is used, and a hit already on its target cell is left without a destination.
	/// </summary>
	private static void SetDestination (Hit hit, Match match, GamePosition switchedPos1, GamePosition switchedPos2)
	{
		if (switchedPos1 != null) {
			if (hit.Position.Equals (switchedPos1) || hit.Position.Equals (switchedPos2))
				return;
			if (hit.Match.Contains (switchedPos1)) {
				hit.Destination = switchedPos1;
			} else if (hit.Match.Contains (switchedPos2)) {
				hit.Destination = switchedPos2;
			} else if (!hit.Position.Equals (match.GetCenter ())) {
				hit.Destination = match.GetCenter ();
			}
		} else {
			if (!hit.Position.Equals (match.GetCenter ()))
				hit.Destination = match.GetCenter ();
		}
	}
	
	/// <summary>
	/// True for either swapped position. For a match that contains neither swapped position, such
	/// as one formed by falling candies, it is true for the match centre instead.
	/// </summary>
	private static bool HasReplacement (Match match, GamePosition switchedPos1, GamePosition switchedPos2, GamePosition position)
	{
		return position.Equals (switchedPos1) || position.Equals (switchedPos2)
		|| (!match.Contains (switchedPos1) && !match.Contains (switchedPos2) && position.Equals (match.GetCenter ()));
	}

	/// <summary>
	/// Compares the Match with ==, so a hit belonging to a different Match object at the same cell
	/// does not count as similar.
	/// </summary>
	private static bool ContainsSimilarHit (IEnumerable<Hit> list, HitType hitType, Match match, GamePosition position)
	{
		foreach (Hit hit in list) {
			if (hit.Type == hitType && hit.Match == match && hit.Position.Equals (position))
				return true;
		}
		return false;
	}
	
	
	
	/// <summary>
	/// Walks outward along row hit.Position.y, adding at step i hits at x+i and x-i that are due at
	/// majorDelay + Delay.Match4 * i and carry the given reward. Cells in the match or out of view
	/// are skipped, and each hit cell is added to the ParticleManager black list. Example: from
	/// (4,2) on columns 0 to 7, step 1 hits (5,2) and (3,2), step 4 hits only (0,2), and step 5
	/// ends the walk because both cells are out of view.
	/// </summary>
	public static List<Hit>  GenerateHorizontalLineOfHits (Hit hit, GameField gameField, bool hitFirstCandy = false, float majorDelay = 0, List<Hit> exclude = null, int reward = 6)
	{
		// The sound plays on every call, including each of the six line calls made by
		// OnMatch4AndDoubleMatch3.
		SoundManager.I.PlayMatch4 ();

		List<Hit> collectedHits = new List<Hit> ();
		if (hitFirstCandy) {
			collectedHits.Add (new Hit (HitType.SingleCandyHitSpecial, hit.Match, hit.Position, majorDelay + Delay.None));
		}
		float delayAdder = Delay.Match4;
		List<GamePosition> matchPositions = hit.Match.CandyPositions;

		int verticalIndex = hit.Position.y;
		int i = 1;

		bool isFinished = false;

		//swirl workaround
		bool hasPosLeftSwitchedWithSwirl = false;
		bool hasPosRightSwitchedWithSwirl = false;

		GamePosition positionPutToLeft = null;
		GamePosition positionPutToRight = null;

		while (!isFinished) {
			int verticalIndexRight = hit.Position.x + i;
			int verticalIndexLeft = hit.Position.x - i;
			float iDelay = delayAdder * i;

			// positionPutToLeft holds x + i and positionPutToRight holds x - i. Both are
			// recomputed at every step, even after their side has stopped.
			positionPutToLeft = new GamePosition (verticalIndexRight, verticalIndex);
			positionPutToRight = new GamePosition (verticalIndexLeft, verticalIndex);

			BricksField field = gameField.BricksField;

			if (!hasPosLeftSwitchedWithSwirl && !matchPositions.Contains (positionPutToLeft) && gameField.IsPosInView (positionPutToLeft)) {
				collectedHits.Add (new Hit (HitType.SingleCandyHitSpecial, hit.Match, positionPutToLeft, majorDelay + iDelay, reward));
				ParticleManager.AddToBlackList (positionPutToLeft);
				Candy candyPositionPutToLeft = gameField.GetCandy(positionPutToLeft);
				Brick brickPositionPutToLeft = gameField.BricksField.GetBrick(positionPutToLeft);
				if (candyPositionPutToLeft != null && candyPositionPutToLeft.ElementType == ElementType.Swirl && brickPositionPutToLeft.CheckFlag(BrickFlag.CanCandyBeSwitched))
					hasPosLeftSwitchedWithSwirl = true;
			}
			if (!hasPosRightSwitchedWithSwirl && !matchPositions.Contains (positionPutToRight) && gameField.IsPosInView (positionPutToRight)) {
				collectedHits.Add (new Hit (HitType.SingleCandyHitSpecial, hit.Match, positionPutToRight, majorDelay + iDelay, reward));
				ParticleManager.AddToBlackList (positionPutToRight);
				Candy candyPositionPutToRight = gameField.GetCandy(positionPutToRight);
				Brick brickPositionPutToRight = gameField.BricksField.GetBrick(positionPutToRight);
				if (candyPositionPutToRight != null && candyPositionPutToRight.ElementType == ElementType.Swirl && brickPositionPutToRight.CheckFlag(BrickFlag.CanCandyBeSwitched))
					hasPosRightSwitchedWithSwirl = true;
			}

			// The walk continues while at least one end is in view. It ends when one end is out of
			// view and the other side has been stopped by a swirl. When both sides are stopped by
			// swirls, isFinished ends it after this step.
			if (gameField.IsPosInView (positionPutToLeft) || gameField.IsPosInView (positionPutToRight)) {
				if (gameField.IsPosInView (positionPutToLeft) || !hasPosRightSwitchedWithSwirl) {
					if (gameField.IsPosInView (positionPutToRight) || !hasPosLeftSwitchedWithSwirl) {
						isFinished = hasPosLeftSwitchedWithSwirl && hasPosRightSwitchedWithSwirl;
						i++;
						continue;
					}
				}
			}
			isFinished = true;
		}

		// Receives the ends from the last step computed, the x - i end first and then the x + i
		// end, together with the candy at the origin and a start time of majorDelay +
		// Delay.Match4.
		PGOstretcher.PlaceItH(positionPutToRight, positionPutToLeft, 0.4f, gameField.GetCandy(hit.Position), majorDelay + Delay.Match4);

		// Drops every collected hit whose position matches any hit in exclude. That includes the
		// origin hit when hitFirstCandy is set.
		if (exclude != null) {
			var excessHits = (from newhit in collectedHits
			                                from exhit in exclude
												where newhit.Position.Equals(exhit.Position)
			                                 select newhit).ToList();
			foreach(Hit excessHit in excessHits) {
				collectedHits.Remove(excessHit);
			}
		}

		// The hits are queued here, so the returned list is for callers that need their timing or
		// positions, not for queueing them again.
		gameField.AddHit (collectedHits);
		return collectedHits;
	}

	/// <summary>
	/// Column version of GenerateHorizontalLineOfHits, with the same delays, reward, exclusions and
	/// stopping rules.
	/// </summary>
	public static List<Hit> GenerateVerticalLineOfHits (Hit hit, GameField gameField, bool hitFirstCandy = false, float majorDelay = 0, List<Hit> exclude = null, int reward = 6)
	{
		SoundManager.I.PlayMatch4 ();
		float delayAdder = Delay.Match4;
		List<Hit> collectedHits = new List<Hit> ();
		if (hitFirstCandy) {
			collectedHits.Add (new Hit (HitType.SingleCandyHitSpecial, hit.Match, hit.Position, majorDelay + Delay.None));
		}
		
		List<GamePosition> matchPositions = hit.Match.CandyPositions;
		int horizontalIndex = hit.Position.x;
		int i = 1;

		bool isFinished = false;

		//swirl workaround
		bool hasPosUpSwitchedWithSwirl = false;
		bool hasPosDownSwitchedWithSwirl = false;

		GamePosition positionPutUp = null;
		GamePosition positionPutDown = null;

		while (!isFinished) {
			// A side's end position advances only while that side is still open, so a side stopped
			// by a swirl keeps its last end fixed.
			if (!hasPosUpSwitchedWithSwirl) {
				int verticalIndex = hit.Position.y + i;
				positionPutUp = new GamePosition (horizontalIndex, verticalIndex);
			}
			if (!hasPosDownSwitchedWithSwirl) {
				int verticalIndex = hit.Position.y - i;
				positionPutDown = new GamePosition (horizontalIndex, verticalIndex);
			}

			float iDelay = delayAdder * i;
			BricksField field = gameField.BricksField;

			if (!hasPosUpSwitchedWithSwirl && !matchPositions.Contains (positionPutUp) && gameField.IsPosInView (positionPutUp)) {
				collectedHits.Add (new Hit (HitType.SingleCandyHitSpecial, hit.Match, positionPutUp, majorDelay + iDelay, reward));
				ParticleManager.AddToBlackList (positionPutUp);
				Candy candyPositionPutUp = gameField.GetCandy(positionPutUp);
				Brick brickPositionPutUp = gameField.BricksField.GetBrick(positionPutUp);
				if (candyPositionPutUp != null && candyPositionPutUp.ElementType == ElementType.Swirl && brickPositionPutUp.CheckFlag(BrickFlag.CanCandyBeSwitched)) {
					hasPosUpSwitchedWithSwirl = true;
					// The upper end is fixed one cell beyond the swirl, and PlaceItV later
					// receives that cell.
					positionPutUp = new GamePosition(horizontalIndex, positionPutUp.y + 1);
				}
			}

			if (!hasPosDownSwitchedWithSwirl && !matchPositions.Contains (positionPutDown) && gameField.IsPosInView (positionPutDown)) {
				collectedHits.Add (new Hit (HitType.SingleCandyHitSpecial, hit.Match, positionPutDown, majorDelay + iDelay, reward));
				ParticleManager.AddToBlackList (positionPutDown);
				Candy candyPositionPutDown = gameField.GetCandy(positionPutDown);
				Brick brickPositionPutDown = gameField.BricksField.GetBrick(positionPutDown);
				if (candyPositionPutDown != null && candyPositionPutDown.ElementType == ElementType.Swirl && brickPositionPutDown.CheckFlag(BrickFlag.CanCandyBeSwitched)) {
					hasPosDownSwitchedWithSwirl = true;
					// The lower end is likewise fixed one cell below the swirl.
					positionPutDown = new GamePosition(horizontalIndex, positionPutDown.y - 1);
				}
			}

			// Same three-part continue test as the horizontal walk, applied to the up and down
			// ends.
			if (gameField.IsPosInView (positionPutDown) || gameField.IsPosInView (positionPutUp)) {
				if (gameField.IsPosInView (positionPutDown) || !hasPosUpSwitchedWithSwirl) {
					if (gameField.IsPosInView (positionPutUp) || !hasPosDownSwitchedWithSwirl) {
						isFinished = hasPosDownSwitchedWithSwirl && hasPosUpSwitchedWithSwirl;
						i++;
						continue;
					}
				}
			}
			isFinished = true;
		}

		// Receives the upper end first, then the lower end, together with the origin candy and the
		// same start time as the horizontal version.
		PGOstretcher.PlaceItV(positionPutUp, positionPutDown, 0.4f, gameField.GetCandy(hit.Position), majorDelay + Delay.Match4);

		if (exclude != null) {
			var excessHits = (from newhit in collectedHits
			                                from exhit in exclude
												where newhit.Position.Equals(exhit.Position)
			                                 select newhit).ToList();
			foreach(Hit excessHit in excessHits) {
				collectedHits.Remove(excessHit);
			}
		}

		gameField.AddHit (collectedHits);
		return collectedHits;
	}
	
	
	/// <summary>
	/// Hits the eight surrounding cells at once and, for a big explosion, the outer ring as well.
	/// Cells in the hit's match are skipped, and the new hits belong to Match.None rather than to
	/// the source match. The particle colour comes from the element at the centre, or white if that
	/// cell has no element.
	/// </summary>
	public static void GenerateExplosionHits (Hit hit, GameField gameField, bool isBigExplosion)
	{
		SoundManager.I.PlayDm3Explosion ();
		var partNames = new List<PartHitName>{PartHitName.Explosion, PartHitName.SingleHitBig};

		GameElement candyElement = gameField.GetElement(hit.Position);
		ParticleManager.ShowEffect(partNames, hit.Position, 0.5f, candyElement != null ? candyElement.RGBcolor : Color.white);

		List<GamePosition> matchPositions = hit.Match.CandyPositions;

		BricksField field = gameField.BricksField;
		
		List<Hit> hits = new List<Hit> ();

		GamePosition[] positions = GamePosition.Direct8;
		
		GamePosition targetPosition;
		foreach (GamePosition direct in positions) {
			targetPosition = hit.Position + direct;
			if (!matchPositions.Contains (targetPosition)) {
				hits.Add (new Hit (HitType.SingleCandyHitSpecial, Match.None, targetPosition, Delay.None));
			}
			// A Swirl on the inner neighbour is still hit, but it blocks the outer positions that
			// GetDirect16PositionsByDirect8Position returns for that direction.
			if (isBigExplosion) {
				Candy candyTargetPositionPutUp = gameField.GetCandy(targetPosition);
				Brick brickTargetPositionPutUp = gameField.BricksField.GetBrick(targetPosition);
				if (candyTargetPositionPutUp != null && candyTargetPositionPutUp.ElementType == ElementType.Swirl)
					continue;
				GamePosition [] bigExplosionPositions = GamePosition.GetDirect16PositionsByDirect8Position(direct);
				foreach (GamePosition bigDirect in bigExplosionPositions) {
					targetPosition = hit.Position + bigDirect;
					if (!matchPositions.Contains (targetPosition)) {
						hits.Add (new Hit (HitType.SingleCandyHitSpecial, Match.None, targetPosition, Delay.None));
					}
				}
			}
		}
		gameField.AddHit (hits);
	}
	
	/// <summary>
	/// Picks a fish target from the first non-empty category in a fixed priority order, starting
	/// with bottles on regular bricks and then bottles under other bricks. Every category rejects
	/// excluded positions and positions already in FishTargets. Example: with no bottles or gum but
	/// two cage bricks, one of those two cages is chosen at random, in either build order.
	/// </summary>
	public static GamePosition GetFishTarget (GameField gameField, List<GamePosition> excludepositions)
	{
		Predicate<GamePosition> bottleCandies = pos =>
				!excludepositions.Contains (pos)
			&& gameField.GetCandy (pos) != null
			&& gameField.GetCandy (pos).Info.IsBottle ()
			&& gameField.BricksField.GetBrick (pos).ElementType == ElementType.RegularBrick
			&& !gameField.FishTargets.Contains (pos);

		Predicate<GamePosition> bottleUnderBricks = pos => 
				!excludepositions.Contains (pos)
			&& gameField.GetCandy (pos) != null
			&& gameField.GetCandy (pos).Info.IsBottle ()
			&& gameField.BricksField.GetBrick (pos).ElementType != ElementType.RegularBrick
			&& !gameField.FishTargets.Contains (pos);
		
		Predicate<GamePosition> chocolate = pos => {
			return !excludepositions.Contains (pos) && gameField.BricksField.GetBrick (pos).IsChocolate () && !gameField.FishTargets.Contains (pos);
		};
		Predicate<GamePosition> cage = pos => 
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick (pos).ElementType == ElementType.CageBrick
			&& !gameField.FishTargets.Contains (pos);
		Predicate<GamePosition> frozen = pos => 
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick(pos).ElementType == ElementType.FrozenBrick
			&& !gameField.FishTargets.Contains(pos);
		Predicate<GamePosition> cupcake = pos => 
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick(pos).ElementType == ElementType.CupcakeBrick
			&& !gameField.FishTargets.Contains(pos);
		Predicate<GamePosition> honey = pos => 
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick(pos).ElementType == ElementType.HoneyBrick
			&& !gameField.FishTargets.Contains(pos);
		Predicate<GamePosition> ice = pos => 
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick(pos).ElementType == ElementType.IceCube
			&& !gameField.FishTargets.Contains(pos);
		Predicate<GamePosition> honeybear = pos =>
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick(pos).ElementType == ElementType.HoneyBearBrick
			&& !gameField.FishTargets.Contains(pos);
		Predicate<GamePosition> swirl = pos => 
				!excludepositions.Contains (pos)
			&& gameField.GetCandy(pos) != null
			&& gameField.GetCandy(pos).ElementType == ElementType.Swirl
			&& !gameField.FishTargets.Contains(pos);
		Predicate<GamePosition> gumBottom = pos => 
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick (pos).ElementType == ElementType.GumBottom
			&& !gameField.FishTargets.Contains(pos);
		Predicate<GamePosition> gumTop = pos => 
				!excludepositions.Contains (pos)
			&& gameField.BricksField.GetBrick(pos).ElementType == ElementType.GumTop
			&& !gameField.FishTargets.Contains(pos);

		Predicate<GamePosition> bears = null;
		if (GameRules.I.LevelType == LevelType.JellyBears) 
		{
			// On JellyBears levels, bear targets are soda cells that can receive hits and lie
			// strictly ahead of the top bear along its current move direction.
			var topBearPos = CameraManager.Instance.GetTopBearPos();
			bears = pos => 
					!excludepositions.Contains(pos)
				&& IsPositionOnBearsWay(topBearPos, pos)
				&& gameField.BricksField.GetBrick(pos).InSoda
				&& gameField.BricksField.CanBrickReceiveHits(pos)
				&& !gameField.FishTargets.Contains(pos);
		}

		List<GamePosition> bricksAndCandies;
		// The two orders differ only in the middle. Debug mode tries cage, cupcake, chocolate,
		// frozen and then swirl, while the normal order is chocolate, cage, frozen, swirl and then
		// cupcake.
		if (Defines.DebugMode) {
			// The chain moves to the next category only when GetPositionsByCriteria returns null,
			// so a category counts as absent only through a null result.
			bricksAndCandies = gameField.GetPositionsByCriteria (bottleCandies) ??
			gameField.GetPositionsByCriteria (bottleUnderBricks) ??
			gameField.GetPositionsByCriteria (gumTop) ??
			gameField.GetPositionsByCriteria (gumBottom) ??
			gameField.GetPositionsByCriteria (honeybear) ?? 
			gameField.GetPositionsByCriteria(cage) ?? 
			gameField.GetPositionsByCriteria(cupcake) ??
			gameField.GetPositionsByCriteria (chocolate) ?? 
			gameField.GetPositionsByCriteria (frozen) ??
			gameField.GetPositionsByCriteria (swirl) ?? 
			gameField.GetPositionsByCriteria (honey) ?? 
			gameField.GetPositionsByCriteria (ice) ?? 
			gameField.GetPositionsByCriteria (bears);
		} else {
			bricksAndCandies = gameField.GetPositionsByCriteria (bottleCandies) ??
			gameField.GetPositionsByCriteria (bottleUnderBricks) ??
			gameField.GetPositionsByCriteria (gumTop) ??
			gameField.GetPositionsByCriteria (gumBottom) ??
			gameField.GetPositionsByCriteria (honeybear) ?? 
			gameField.GetPositionsByCriteria (chocolate) ?? 
			gameField.GetPositionsByCriteria(cage) ?? 
			gameField.GetPositionsByCriteria(frozen) ??
			gameField.GetPositionsByCriteria (swirl) ?? 
			gameField.GetPositionsByCriteria(cupcake) ??
			gameField.GetPositionsByCriteria (honey) ?? 
			gameField.GetPositionsByCriteria (ice) ?? 
			gameField.GetPositionsByCriteria (bears);
		}
			
			

		GamePosition result = null;
		if (bricksAndCandies != null) {
			// UnityEngine.Random.Range with int bounds excludes the maximum, so every candidate
			// index is equally likely.
			result = bricksAndCandies [UnityEngine.Random.Range (0, bricksAndCandies.Count)];
		}
		else {
			// When no category matches, the target falls back to any candy that is not a JellyBear
			// and is not excluded or already targeted.
			Predicate<GamePosition> any = pos =>
					!excludepositions.Contains(pos)
				&& gameField.GetCandy(pos) != null
				&& gameField.GetCandy(pos).ElementType != ElementType.JellyBear
				&& !gameField.FishTargets.Contains(pos);
			bricksAndCandies = gameField.GetPositionsByCriteria (any);
			result = bricksAndCandies [UnityEngine.Random.Range (0, bricksAndCandies.Count)];
		}
		
		// FishTargets is shared field state. Because every predicate checks it, each later call
		// avoids the positions already added.
		gameField.FishTargets.Add (result);
		return result;
	}
	
	/// <summary>
	/// Example: a bear at (3,6) moving DirDown accepts (3,2), because it is in the same column with
	/// a smaller y. It rejects (3,7) and (4,2). A missing brick or any other direction gives false.
	/// </summary>
	private static bool IsPositionOnBearsWay (GamePosition bearPos, GamePosition pos)
	{
		Brick brick = GameField.I.BricksField.GetBrick (bearPos);
		if (brick == null) return false;
		GamePosition direction = brick.CurrentMoveDirection;
		if (direction.Equals (GamePosition.DirUp))
			return pos.x == bearPos.x && pos.y > bearPos.y;
		if (direction.Equals (GamePosition.DirDown))
			return pos.x == bearPos.x && pos.y < bearPos.y;
		if (direction.Equals (GamePosition.DirRight))
			return pos.y == bearPos.y && pos.x > bearPos.x;
		if (direction.Equals (GamePosition.DirLeft))
			return pos.y == bearPos.y && pos.x < bearPos.x;
		return false;
	}
	
	/// <summary>
	/// Each target is added to the exclusion list before the next call. Together with FishTargets,
	/// this keeps the three targets distinct whenever enough candidates exist.
	/// </summary>
	public static List<GamePosition> Get3FishTargets (GameField gameField, GamePosition excludePosition1, GamePosition excludePosition2)
	{
		List<GamePosition> excludePositions = new List<GamePosition> { excludePosition1, excludePosition2 };
		
		GamePosition target1 = GetFishTarget (gameField, excludePositions);
		excludePositions.Add (target1); 
		GamePosition target2 = GetFishTarget (gameField, excludePositions);
		excludePositions.Add (target2);
		GamePosition target3 = GetFishTarget (gameField, excludePositions);

		return new List<GamePosition> { target1, target2, target3 };
	}
	
	/// <summary>
	/// Queues an immediate SingleCandyHit, under a new Match, on each listed cell that holds a
	/// Swirl. Other candies are left alone.
	/// </summary>
	public static void FindAndDestroySwirls (List<GamePosition> positions)
	{
		foreach (GamePosition position in positions) {
			Candy candy = GameField.I.GetCandy (position);
			if (candy != null && candy.ElementType == ElementType.Swirl) {
				GameField.I.AddHit (new Hit (HitType.SingleCandyHit, new Match(), position, Delay.None));
			}
		}  
	}

	/// <summary>
	/// Same as FindAndDestroySwirls, but for every listed cell that holds any candy.
	/// </summary>
	public static void DestroyAllCandies (List<GamePosition> positions)
	{
		foreach (GamePosition position in positions) {
			Candy candy = GameField.I.GetCandy (position);
			if (candy != null) {
				GameField.I.AddHit (new Hit (HitType.SingleCandyHit, new Match (), position, Delay.None));
			}
		}  
	}
}
