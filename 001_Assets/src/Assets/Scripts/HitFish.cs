/*
 * Defines a Hit that carries a flying fish's start position and candy info, and resolves the
 * fish's sprite when it is constructed. A static constructor fills a shared table from element
 * type and candy color to sprite name before any instance exists, so each constructor call can
 * look the name up directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HitFish : Hit {
	/// <summary>
	/// Two-level lookup from element type, then candy color, to a sprite name; filled once by the
	/// static constructor.
	/// </summary>
	public static Dictionary<ElementType, Dictionary<CandyColor, string>> FishSpriteName;
	public readonly GamePosition FishStartPosition;
	public readonly CandyInfo FishInfo;
	public Sprite FishSprite;

	/// <summary>
	/// The base Hit is given no delay, 0 and false. An element type or color missing from the table
	/// makes the indexer throw KeyNotFoundException.
	/// </summary>
	public HitFish(HitType type, Match match, GamePosition pos, GamePosition startPosition, CandyInfo fishInfo) : base(type, match, pos, global::Delay.None, 0, false)	{
		FishStartPosition = startPosition;
		FishInfo = fishInfo;
		var fishType = fishInfo.Type;
		// Example: a SuperFishMatch4 element with color Red resolves to "m4v_fish_red".
		var name = FishSpriteName[fishType][fishInfo.Color];
		FishSprite = ResourseManager.GetSprite(name);
		// A failed load is only logged, so FishSprite stays null and callers must allow for that.
		if (FishSprite == null) {
			Debug.Log("Error loading sprite if flying fish: " + name + "[" + fishInfo.Type + "," + fishInfo.Color + "]");
		}
	}

	static HitFish() {
		// Built in a local and published only once all five element types have been added.
		var fishSpriteName = new Dictionary<ElementType, Dictionary<CandyColor, string>>();
		fishSpriteName.Add(ElementType.SuperFish, new Dictionary<CandyColor, string> {
			{ CandyColor.Blue, "fish_blue" },
			{ CandyColor.DarkBlue, "fish_darkblue" },
			{ CandyColor.Green, "fish_green" },
			{ CandyColor.Orange, "fish_orange" },
			{ CandyColor.Purple, "fish_purple" },
			{ CandyColor.Red, "fish_red" },
			{ CandyColor.Yellow, "fish_yellow" },
		});
		fishSpriteName.Add(ElementType.SuperDoubleMatch3, new Dictionary<CandyColor, string> {
			{ CandyColor.Blue, "dm3_fish_blue" },
			{ CandyColor.DarkBlue, "dm3_fish_darkblue" },
			{ CandyColor.Green, "dm3_fish_green" },
			{ CandyColor.Orange, "dm3_fish_orange" },
			{ CandyColor.Purple, "dm3_fish_purple" },
			{ CandyColor.Red, "dm3_fish_red" },
			{ CandyColor.Yellow, "dm3_fish_yellow" },
		});
		fishSpriteName.Add(ElementType.SuperFish3Color, new Dictionary<CandyColor, string> {
			{ CandyColor.Blue, "m4h_fish_blue" },
			{ CandyColor.DarkBlue, "m4h_fish_darkblue" },
			{ CandyColor.Green, "m4h_fish_green" },
			{ CandyColor.Orange, "m4h_fish_orange" },
			{ CandyColor.Purple, "m4h_fish_purple" },
			{ CandyColor.Red, "m4h_fish_red" },
			{ CandyColor.Yellow, "m4h_fish_yellow" },
		});
		fishSpriteName.Add(ElementType.SuperFishMatch4, new Dictionary<CandyColor, string> {
			{ CandyColor.Blue, "m4v_fish_blue" },
			{ CandyColor.DarkBlue, "m4v_fish_darkblue" },
			{ CandyColor.Green, "m4v_fish_green" },
			{ CandyColor.Orange, "m4v_fish_orange" },
			{ CandyColor.Purple, "m4v_fish_purple" },
			{ CandyColor.Red, "m4v_fish_red" },
			{ CandyColor.Yellow, "m4v_fish_yellow" },
		});
		// All seven colors map to the same name, so color does not change this type's sprite.
		fishSpriteName.Add(ElementType.PropSuperPrize, new Dictionary<CandyColor, string> {
			{ CandyColor.Blue, "booster_super_break_candy" },
			{ CandyColor.DarkBlue, "booster_super_break_candy" },
			{ CandyColor.Green, "booster_super_break_candy" },
			{ CandyColor.Orange, "booster_super_break_candy" },
			{ CandyColor.Purple, "booster_super_break_candy" },
			{ CandyColor.Red, "booster_super_break_candy" },
			{ CandyColor.Yellow, "booster_super_break_candy" },
		});
		FishSpriteName = fishSpriteName;
	}
}
