/*
 * Grows gum across the board each time SpawnGum runs, picking top or bottom gum with equal odds
 * and falling back to the other kind when the chosen one finds no spot. Bottom gum spreads from a
 * visible gum brick onto a neighbouring cell in one of four directions that holds a regular brick
 * and a regular candy; top gum lands on a visible GumBottom cell that holds a candy. Placing
 * either kind swaps the target brick for a new gum brick that copies its MoveDirection and keeps
 * it as Follower, then plays the gum sound. Both searches give nothing once the level is finished,
 * so no gum spawns then.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GumManager
{
	/// <summary>
	/// Holds whatever GameField.I returned when the single manager was first built.
	/// </summary>
	private GameField _gameField = GameField.I;
	
	private static GumManager _instance = null;
	/// <summary>
	/// Built on first access; every caller then shares that one manager.
	/// </summary>
	public static GumManager I
	{ get { return _instance ?? (_instance = new GumManager()); } }
	
	
	/// <summary>
	/// Maps each visible gum brick to its eligible neighbours, picks one gum uniformly among those
	/// that can spread, then one of its neighbours uniformly; existingGum is the chosen source, or
	/// null when nothing is returned. Example: gum A with two targets and gum B with one gives B's
	/// target a chance of 1/2 and each of A's 1/4.
	/// </summary>
	private GamePosition GetNextBottomGumPosition(out GamePosition existingGum)
	{
		existingGum = null;
		if (TurnEvents.IsLevelFinished)
			return null;
		var positions = new Dictionary<GamePosition, List<GamePosition>>();
		List<GamePosition> direct4 = null;
		foreach (var visiablePos in _gameField.VisiblePositions)
		{
			var brick = _gameField.BricksField.GetBrick(visiablePos);
			if (!brick.IsGum())
				continue;
			
			foreach (var dir in GamePosition.Direct4)
			{
				var pos = visiablePos + dir;
				// Out-of-view neighbours are skipped before their brick or candy is read.
				if (!_gameField.IsPosInView(pos))
					continue;
				var neighborBrick = _gameField.BricksField.GetBrick(pos);
				var candy = _gameField.CandyField.GetElement(pos);
				// A neighbour without a brick or without a candy can never take gum.
				if (neighborBrick == null || candy == null)
					continue;
				if (neighborBrick.ElementType == ElementType.RegularBrick &&
					candy.ElementType == ElementType.RegularCandy)
				{
					// The list is made only on the first match, so gums with no eligible neighbour
					// add no entry and positions.Count counts only gums that can spread.
					direct4 = direct4 ?? new List<GamePosition>();
					direct4.Add(pos);
				}
			}

			if (direct4 != null)
			{
				positions.Add(visiablePos, direct4);
				// Reset so the next gum starts its own list instead of appending to this one.
				direct4 = null;
			}
		}
		if (positions.Count == 0)
			return null;
		// Random.Range with ints excludes the upper bound, so the index stays within 0..Count-1.
		var elementAt = positions.ElementAt(Random.Range(0, positions.Count));
		existingGum = elementAt.Key;
		var dirPositions = elementAt.Value;
		return dirPositions[Random.Range(0, dirPositions.Count)];
	}
		
	/// <summary>
	/// Returns a random visible GumBottom cell that holds a candy, or null when there is none or
	/// the level is finished.
	/// </summary>
	private GamePosition GetNextTopGumPosition()
	{
		if (TurnEvents.IsLevelFinished)
			return null;
		var bottomGumPositions = new List<GamePosition>();
		foreach (var visiablePos in _gameField.VisiblePositions)
		{
			var brick = _gameField.BricksField.GetBrick(visiablePos);
			var candy = _gameField.GetCandy(visiablePos);
			if (brick.ElementType == ElementType.GumBottom && candy != null)
				bottomGumPositions.Add(visiablePos);

		}

		if (bottomGumPositions.Count == 0)
			return null;
		
		return bottomGumPositions[Random.Range(0, bottomGumPositions.Count)];
	}

	/// <summary>
	/// Returns false when no target exists, which lets the Spawn helpers try the other gum kind.
	/// </summary>
	private bool SpawnGumByType(bool spawnTopGum)
	{
		GamePosition targetPos = null;
		GamePosition gumPos = null;
		if (spawnTopGum)
			targetPos = GetNextTopGumPosition();
		else
			targetPos = GetNextBottomGumPosition(out gumPos);
		if (targetPos == null)
			return false;
		var oldBrick = _gameField.BricksField.GetBrick(targetPos);
		var elementType = spawnTopGum ? ElementType.GumTop : ElementType.GumBottom;
		var bt = spawnTopGum ? BT.Gum_top : BT.Gum_bottom;
		var newBrick = _gameField.BricksField.CreateBrick(elementType);
		newBrick.BT = bt;
		newBrick.MoveDirection = oldBrick.MoveDirection;
		_gameField.BricksField.SetElement(oldBrick.Position, newBrick);
		// The replaced brick is kept as Follower of the new gum brick rather than discarded.
		newBrick.Follower = oldBrick;
		newBrick.UpdateSprite();
		if (spawnTopGum)
			newBrick.OnGumTopSpawn();
		else
			newBrick.OnGumBottomSpawn(GamePosition.GetDir(gumPos, targetPos));
		// Only bottom gum raises the GumLeft count; top gum leaves it as is.
		if (!spawnTopGum)
			TurnEvents.GumLeft++;
		
		SoundManager.I.PlayGum();
		return true;
	}
	
	/// <summary>
	/// If neither kind finds a spot, nothing changes and no sound plays.
	/// </summary>
	private void SpawnTopGum()
	{
		if (!SpawnGumByType(true))
			SpawnGumByType(false);
	}

	private void SpawnBottomGum()
	{
		if (!SpawnGumByType(false))
			SpawnGumByType(true);
	}
	
	public void SpawnGum()
	{
		// Random.value lies in 0..1, so values above 0.5 favour top gum and the rest bottom gum.
		if (Random.value > 0.5)
			SpawnTopGum();
		else
			SpawnBottomGum();
	}
}
