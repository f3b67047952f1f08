/*
 * List of level parts that also holds BT shortcut constants and helpers placing parts around the
 * origin. Four anchors mark where a part sits relative to its neighbour: left and right at x ±100,
 * top and bottom at y ±150. GetRealPosition pushes an anchor outward by half the part's size in
 * cells, GetOppositePos mirrors a position across the axis of its anchor, and
 * GetFirstPartInitialPos mirrors the anchor of the second part in the current level settings. A
 * vector equal to no anchor gives Vector3.zero.
 */
using UnityEngine;

public class LevelParts : System.Collections.Generic.List<LevelPart>
{
	// brick shortcuts of 1XXLevels.cs (using static LevelParts)
	public const BT R = BT.Reg, B = BT.Bhb, NS = BT.NoS, AG = BT.Cag, CU = BT.Cup, CU2 = BT.Cup2;
	public const BT H1 = BT.Hon1, H2 = BT.Hon2, H3 = BT.Hon3, HB2 = BT.HBe2;
	public static Vector3 LeftPos = new Vector3(-100, 0, 0);
	public static Vector3 RightPos = new Vector3(100, 0, 0);
	public static Vector3 TopPos = new Vector3(0, 150, 0);
	public static Vector3 BottomPos = new Vector3(0, -150, 0);

	/// <summary>
	/// Example: realPos (-160, 20, 0) with LeftPos gives (160, 20, 0); with TopPos, (0, 200, 0)
	/// gives (0, -200, 0).
	/// </summary>
	public static Vector3 GetOppositePos(Vector3 realPos, Vector3 relativePos)
	{
		// Vector3.Equals compares components exactly, so a vector must match an anchor precisely
		// to count.
		if (relativePos.Equals(LeftPos) || relativePos.Equals(RightPos))
		{
			return new Vector3(-realPos.x, realPos.y, realPos.z);
		}
		if (relativePos.Equals(TopPos) || relativePos.Equals(BottomPos))
		{
			return new Vector3(realPos.x, -realPos.y, realPos.z);
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Example: a 4-wide part at LeftPos lands at x = -100 - 2 * CellSize, so its near edge stays
	/// at the anchor.
	/// </summary>
	public static Vector3 GetRealPosition(Vector3 relativePos, int partWidth, int partHeight)
	{
		if (relativePos.Equals(LeftPos))
		{
			return new Vector3(relativePos.x - (partWidth * Defines.CellSize * 0.5f),
				relativePos.y, relativePos.z);
		}
		if (relativePos.Equals(RightPos))
		{
			return new Vector3(relativePos.x + (partWidth * Defines.CellSize * 0.5f),
				relativePos.y, relativePos.z);
		}
		if (relativePos.Equals(TopPos))
		{
			return new Vector3(relativePos.x,
				relativePos.y + (partHeight * Defines.CellSize * 0.5f), relativePos.z);
		}
		if (relativePos.Equals(BottomPos))
		{
			return new Vector3(relativePos.x,
				relativePos.y - (partHeight * Defines.CellSize * 0.5f), relativePos.z);
		}
		return Vector3.zero;
	}
	
	public static Vector3 GetFirstPartInitialPos()
	{
		// Reads the second part, so the level needs at least two parts; if it sits at RightPos,
		// the first part gets LeftPos.
		Vector3 predPos_1 = GameRules.I.LevelSettings.LevelParts[1].InitialPos;
		if (predPos_1.Equals(LeftPos) || predPos_1.Equals(RightPos))
		{
			return new Vector3(-predPos_1.x, predPos_1.y, predPos_1.z);
		}
		if (predPos_1.Equals(TopPos) || predPos_1.Equals(BottomPos))
		{
			return new Vector3(predPos_1.x, -predPos_1.y, predPos_1.z);
		}
		return Vector3.zero;
	}
}
