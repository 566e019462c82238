/*
 * Lays out levels 43 to 45 as flat sequences of Generate calls on this partial LevelGenerate
 * class, and LevelManager.Awake picks one of them by Golbal.LevelID. Each level follows the same
 * order: wall background and side wall, then floors with their traps, boxes and mechanisms, then
 * gold, then decoration, then the start and end doors and the hero, and last the camera value. In
 * all three levels the hero is created at the same point passed as the first argument of
 * GenerateDoorStartAndEnd. The wall background and the side wall also share one anchor height and
 * one last argument per level, so a change to one of a pair should be made to both.
 */
using UnityEngine;

public partial class LevelGenerate : MonoBehaviour
{
	/// <summary>
	/// Builds level 43, with its start point at (6, 0) on the top row and its end door at (-3, -21)
	/// on the lowest ground row; unlike levels 44 and 45, it calls GenerateHero without the extra
	/// true argument.
	/// </summary>
	public void InitLevel043()
    {
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 11);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 11);

		GenerateFloorFragile (new Vector2 (-8, 0), 10);
		GenerateFloorNormal (new Vector2 (4, 0), 5);
		GenerateFloorNormal (new Vector2 (-5, -3), 5);
		GenerateMechanism01 (new Vector2 (-7, -15), new Vector2 (-6, -3), new Vector2 (-10, -3), 1);
		// This transfer door leads to (-4.5, -15), the same row where the GenerateMechanism01 call
		// above puts its first point.
		GenerateDoorTransfer (new Vector2 (-2, -6), new Vector2 (-4.5f, -15));

		GenerateFloorNormal (new Vector2 (2, -3), 2);
		GenerateEjection (new Vector2 (3, -3));
		GenerateFloorNormal (new Vector2 (-8, -6), 11);
		// The moving floor gets two points with the same x, (5.4, -9) and (5.4, -3), which lie on
		// the -9 and -3 floor rows.
		GenerateFloorMove (new Vector2 (5.4f, -9), new Vector2 (5.4f, -3), 1);
		GenerateFire02Trap (new Vector2 (7.4f, -7.3f), 0, 5, 5);
		GenerateFloorNormal (new Vector2 (-8, -9), 17);
		// Leads from the -9 row down to (6, -21), on the same row as the end door.
		GenerateDoorTransfer (new Vector2 (-4, -9), new Vector2 (6, -21));
		GenerateFloorNormal (new Vector2 (1, -12), 4);
		GenerateMechanism01 (new Vector2 (-7, -6), new Vector2 (6, -12), new Vector2 (10, -12), 1);
		GenerateEjection (new Vector2 (-3, -15), true);
		GenerateFloorNormal (new Vector2 (-8, -15), 10);
		GenerateWall (new Vector2 (1, -15));
		GenerateFloorNormal (new Vector2 (4, -15), 5);
		GenerateFloorNormal (new Vector2 (-5, -18), 14);
		// The sawtooth starts at the same point as the floor on the line above, and its two end
		// points, (-5, -18) and (7.5, -18), lie on that same floor row.
		GenerateSawtooth (new Vector2 (-5, -18), 12, new Vector2 (-5, -18), new Vector2 (7.5f, -18), 2);
		GenerateBox (new Vector2 (-1, -18), 1, true);
		GenerateBox (new Vector2 (3, -18), 1, true);
		GenerateFloorGround (new Vector2 (-14, -21), 10);

		GenerateGold (new Vector2(-1, 0), 1, 3);
		GenerateGold (new Vector2(-7, -3), 1, 3);
		GenerateGold (new Vector2 (5, -4), 3, 1);
		GenerateGold (new Vector2 (2, -6), 1, 3);
		GenerateGold (new Vector2 (2, -12), 1, 5);
		GenerateGold (new Vector2 (4, -15), 1, 4);
		GenerateGold (new Vector2 (0, -21), 1, 6);

		GenerateZhuangShi (new Vector2 (6, 0), 1);
		GenerateZhuangShi (new Vector2 (0.5f, -4.2f), 6);
		GenerateZhuangShi (new Vector2 (-2.2f, -9), 2);
		GenerateZhuangShi (new Vector2 (2.7f, -18.6f), 14);

		GenerateDoorStartAndEnd (new Vector2 (6, 0), new Vector2(-3, -21));
		GenerateHero (new Vector2 (6, 0));

		// Camera value set after everything else is placed; each of the three levels here uses its
		// own value.
		CameraStopFollowValue = -14.5f;
    }

	/// <summary>
	/// Builds level 44. Transfer doors at x = 6 on the rows at y 0, -3 and -6 each lead to x = -6
	/// one row down, so the rows chain downward to the -9 row, whose door at (6, -9) leads to the
	/// ground row at -15.
	/// </summary>
	public void InitLevel044()
    {
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 10);

		GenerateFloorNormal (new Vector2 (-8, 0), 6);
		GenerateFloorFragile (new Vector2 (-1.9f, 0), 5);
		GenerateFloorNormal (new Vector2 (4, 0), 5);

		GenerateFloorNormal (new Vector2 (-8, -3), 17);
		GenerateFloorNormal (new Vector2 (-8, -6), 17);

		GenerateDoorTransfer (new Vector2 (6, 0), new Vector2(-6, -3));
		GenerateDoorTransfer (new Vector2 (6, -3), new Vector2(-6, -6));
		GenerateDoorTransfer (new Vector2 (6, -6), new Vector2(-6, -9));

		GenerateBox (new Vector2 (0, 0), 1, true);

		GenerateGold (new Vector2 (-2, -3), 1, 5);
		GenerateGold (new Vector2 (-2, -6), 1, 5);

		// Six fire traps per row, 1.5 apart from x = -4 to 3.5, with the third argument rising by
		// 0.5 per trap from 0 to 2.5; the rows at -6 and -9 repeat this exact pattern, so edit all
		// three together.
		GenerateFire01Trap (new Vector2 (-4, -3), 1, 0, 3);
		GenerateFire01Trap (new Vector2 (-2.5f, -3), 1, 0.5f, 3);
		GenerateFire01Trap (new Vector2 (-1, -3), 1, 1, 3);
		GenerateFire01Trap (new Vector2 (0.5f, -3), 1, 1.5f, 3);
		GenerateFire01Trap (new Vector2 (2, -3), 1, 2, 3);
		GenerateFire01Trap (new Vector2 (3.5f, -3), 1, 2.5f, 3);

		GenerateFire01Trap (new Vector2 (-4, -6), 1, 0, 3);
		GenerateFire01Trap (new Vector2 (-2.5f, -6), 1, 0.5f, 3);
		GenerateFire01Trap (new Vector2 (-1, -6), 1, 1, 3);
		GenerateFire01Trap (new Vector2 (0.5f, -6), 1, 1.5f, 3);
		GenerateFire01Trap (new Vector2 (2, -6), 1, 2, 3);
		GenerateFire01Trap (new Vector2 (3.5f, -6), 1, 2.5f, 3);

		GenerateFloorNormal (new Vector2 (-8, -9), 17);
		GenerateBox (new Vector2 (0, -9), 1, true);

		GenerateFire01Trap (new Vector2 (-4, -9), 1, 0, 3);
		GenerateFire01Trap (new Vector2 (-2.5f, -9), 1, 0.5f, 3);
		GenerateFire01Trap (new Vector2 (-1, -9), 1, 1, 3);
		GenerateFire01Trap (new Vector2 (0.5f, -9), 1, 1.5f, 3);
		GenerateFire01Trap (new Vector2 (2, -9), 1, 2, 3);
		GenerateFire01Trap (new Vector2 (3.5f, -9), 1, 2.5f, 3);

		GenerateDoorTransfer (new Vector2 (6, -9), new Vector2 (-4, -15));

		// These two sawtooth calls share one origin and one length but swap their two end points,
		// (-7, -15) and (3, -15).
		GenerateSawtooth (new Vector2 (-8, -15), 10, new Vector2 (-7, -15), new Vector2 (3,-15), 3);
		GenerateSawtooth (new Vector2 (-8, -15), 10, new Vector2 (3, -15), new Vector2 (-7,-15), 3);
		GenerateEjection (new Vector2 (0.5f, -15), true);
		GenerateFloorGround (new Vector2 (-14, -15), 10);

		GenerateGold (new Vector2(-2, -15), 1, 3);

		GenerateZhuangShi (new Vector2 (-3.7f, 0), 1);
		GenerateZhuangShi (new Vector2 (0, 3.5f), 11);
		GenerateZhuangShi (new Vector2 (-1.5f, 3.5f), 11);
		GenerateZhuangShi (new Vector2 (1.5f, 3.5f), 11);
		GenerateZhuangShi (new Vector2 (5.3f, -9), 1);
		GenerateZhuangShi (new Vector2 (-6, -9.8f), 13);

		GenerateDoorStartAndEnd (new Vector2 (-5, 0), new Vector2(6, -15));
		GenerateHero (new Vector2 (-5, 0), true);

		CameraStopFollowValue = -8.5f;
    }

	/// <summary>
	/// Builds level 45, with its start point at (-6, 0) on the left of the top rows and its end
	/// door at (5, -12) on the ground row.
	/// </summary>
	public void InitLevel045()
    {
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 8);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 8);

		GenerateFloorNormal (new Vector2 (-8, 3), 17);
		GenerateFloorNormal (new Vector2 (-8, 0), 13);

		// Six fire traps on the y = 3 floor, 2 apart from x = -3 to 7, all with 90 as the second
		// argument (level 43 passes 0 there), while the last argument alternates between 0 and 2.
		GenerateFire02Trap (new Vector2 (-3, 3), 90, 3, 0);
		GenerateFire02Trap (new Vector2 (-1, 3), 90, 3, 2);
		GenerateFire02Trap (new Vector2 (1, 3), 90, 2, 0);
		GenerateFire02Trap (new Vector2 (3, 3), 90, 3, 2);
		GenerateFire02Trap (new Vector2 (5, 3), 90, 4, 0);
		GenerateFire02Trap (new Vector2 (7, 3), 90, 2, 2);

		GenerateFloorFragile (new Vector2 (5.1f, 0), 4);
		GenerateFloorFragile (new Vector2 (-8, -3), 11);
		GenerateFloorNormal (new Vector2 (5.1f, -3), 4);
		GenerateFloorNormal (new Vector2 (-8, -6), 10);
		GenerateFloorFragile (new Vector2 (2.1f, -6), 3);

		GenerateBox (new Vector2 (-5, -6), 1, false);
		// The two boxes on the -6 row differ in both their size argument (1 and 2) and their last
		// flag (false and true).
		GenerateBox (new Vector2(-2, -6), 2, true);

		GenerateFloorNormal (new Vector2 (-4, -9), 14);
		// The sawtooth starts at this floor's own start point, (-4, -9), and its range ends at x =
		// 7, where the ejection on the next line is placed.
		GenerateSawtooth (new Vector2 (-4, -9), 12, new Vector2 (-4, -9), new Vector2(7 ,-9), 2);
		GenerateEjection (new Vector2 (7, -9));
		GenerateSpikeTrap (new Vector2 (-8, -12), 2);
		GenerateBox (new Vector2 (-5, -12), 1, true);
		GenerateFloorGround (new Vector2 (-14, -12), 10);

		GenerateGold (new Vector2(-1, 0), 1, 3);
		GenerateGold (new Vector2(-6.8f, -3), 1, 2);
		GenerateGold (new Vector2 (1.6f, -3), 1, 3);
		GenerateGold (new Vector2 (-2.7f, -9), 1, 3);
		GenerateGold (new Vector2 (-1, -12), 1, 5);

		GenerateZhuangShi (new Vector2 (-6.5f, 0), 1);
		GenerateZhuangShi (new Vector2 (3.2f, 0), 2);
		GenerateZhuangShi (new Vector2 (6.3f, -4.3f), 10);

		GenerateDoorStartAndEnd (new Vector2 (-6, 0), new Vector2(5, -12));
		GenerateHero (new Vector2 (-6, 0), true);

		CameraStopFollowValue = -5.5f;
    }
}
