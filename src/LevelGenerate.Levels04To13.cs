/*
 * Builds levels 4 through 13 of LevelGenerate. Each public InitLevelNNN method is a straight list
 * of calls to Generate helpers, with every position, count and flag written as a literal, and no
 * branches or loops. Each method starts with GenerateWallBG and GenerateWallSide and ends by
 * assigning CameraStopFollowValue. In between it places floor rows, traps, gold, boxes,
 * GenerateZhuangShi items, the start/end doors and the hero. None of these methods calls another,
 * and they share no state except what the helpers and CameraStopFollowValue hold. Floor rows sit
 * on y values that are multiples of 3, from 0 (3 in InitLevel004) downward, and the last row is
 * always a GenerateFloorGround call at x -14.
 */
using UnityEngine;

// 这个脚本为每一个地图实例化相应的物体

public partial class LevelGenerate : MonoBehaviour
{
	/// <summary>
	/// Floor rows run from y 3 down to -9, and the ground row is at -12. This is the only level
	/// here with a row above y 0.
	/// </summary>
	public void InitLevel004 ()
	{
		// In every level, GenerateWallBG and GenerateWallSide are given the same y (7.5) and the
		// same last argument (8 here, 13 in InitLevel008). A level that changes one of them breaks
		// that pairing unless the other changes too.
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 8);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 8);

		// The tutorial key is passed as a literal string. In each level here it appears next to
		// the matching Generate call, such as GenerateEjection below.
		GenerateTutorial (new Vector2 (3, 0), "tutorial_ejection");
		GenerateFloorNormal (new Vector2 (-8, 3), 7);
		GenerateFloorNormal (new Vector2 (-4, 0), 13);
		// The bool differs between the two ejections in this level: false at (2, 0) and true at
		// (-2, -6). InitLevel008 and InitLevel013 also pair one true call with one false call.
		GenerateEjection (new Vector2 (2, 0), false);
		GenerateFloorNormal (new Vector2 (-8, -3), 6);
		GenerateFloorNormal (new Vector2 (2, -3), 1);

		GenerateFloorNormal (new Vector2 (-8, -6), 4);
		GenerateFloorNormal (new Vector2 (-2, -6), 1);
		GenerateEjection (new Vector2 (-2, -6), true);
		GenerateFloorNormal (new Vector2 (2, -6), 7);

		GenerateFloorNormal (new Vector2 (-5, -9), 11);
		// The ground row sits 3 below the lowest floor row (-9 - 3 = -12). The same spacing holds
		// in all ten levels.
		GenerateFloorGround (new Vector2 (-14, -12), 10);

		GenerateGold (new Vector2 (-6, 3), 1, 3);
		GenerateGold (new Vector2 (-4, 0), 1, 2);
		GenerateGold (new Vector2 (-5, -3), 1, 3);
		GenerateGold (new Vector2 (2, -3), 1, 1);
		GenerateGold (new Vector2 (4, -6), 1, 2);
		GenerateGold (new Vector2 (-5, -9), 1, 2);
		GenerateGold (new Vector2 (4, -12), 1, 2);

		// The first position is the one GenerateHero receives below. The second position lies on
		// the ground row at y -12.
		GenerateDoorStartAndEnd (new Vector2 (6, 0), new Vector2 (0, -12));

		GenerateZhuangShi (new Vector2 (-2f, 0f), 2);
		GenerateZhuangShi (new Vector2 (-7.3f,2.2f), 3);
		GenerateZhuangShi (new Vector2 (6.25f,-3.4f), 9);
		GenerateZhuangShi (new Vector2 (7.4f,-6.9f), 4);

		// In all ten levels, the hero's position equals the first argument of
		// GenerateDoorStartAndEnd. The bool is false when that x is positive (6 here) and true
		// when it is negative, as in InitLevel005 with -4.
		GenerateHero (new Vector2 (6, 0), false);
		// In every level here, this value equals the GenerateFloorGround y plus 6.5. Here -12 +
		// 6.5 = -5.5, and InitLevel005 has -18 + 6.5 = -11.5. Moving the lowest row without moving
		// this value breaks that relation.
		CameraStopFollowValue = -5.5f;
	}

	public void InitLevel005 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 10);

		GenerateFloorNormal (new Vector2 (-8, 0), 9);
		// The tutorial call comes before the floor at the same y (-3). Placement calls are not
		// grouped by kind, so order alone does not show what a call is for.
		GenerateTutorial (new Vector2 (3, -3), "tutorial_box");
		GenerateFloorNormal (new Vector2 (-2, -3), 11);
		GenerateFloorNormal (new Vector2 (-4, -6), 3);
		GenerateFloorNormal (new Vector2 (4, -6), 3);

		GenerateFloorNormal (new Vector2 (-8, -9), 15);
		GenerateFloorNormal (new Vector2 (0, -12), 9);
		GenerateFloorNormal (new Vector2 (-8, -15), 15);
		GenerateFloorGround (new Vector2 (-14, -18), 10);

		// Boxes here use (true, false) and (false, false) for the two flags. InitLevel010 is the
		// only level that passes true for both.
		GenerateBox (new Vector2 (-2, -3), 1, true, false);
		GenerateBox (new Vector2 (5, -3), 1, false, false);

		GenerateGold (new Vector2 (6, -3), 1, 2);
		// The ejection call sits among the gold calls rather than with the floors, as in
		// InitLevel004.
		GenerateEjection (new Vector2 (0, -9), true);
		GenerateGold (new Vector2 (4.5f, -6), 1, 2);
		// Gold at y -7 is off the 3-step grid and is the only call in this level with a first
		// count of 2.
		GenerateGold (new Vector2 (7, -7), 2, 1);
		GenerateGold (new Vector2 (-3.5f, -9), 1, 2);
		GenerateGold (new Vector2 (4, -9), 1, 2);
		GenerateGold (new Vector2 (0, -12), 1, 2);
		GenerateSpikeTrap (new Vector2 (-6, -15), 1);
		GenerateGold (new Vector2 (-5, -15), 1, 3);
		GenerateBox (new Vector2 (2, -15), 1, true, false);
		GenerateGold (new Vector2 (1, -18), 1, 4);

		GenerateZhuangShi (new Vector2 (5.6f, 1.8f), 10);
		GenerateZhuangShi (new Vector2 (-0.3f, -0.8f), 13);
		GenerateZhuangShi (new Vector2 (-7f, 0f), 1);
		GenerateZhuangShi (new Vector2 (5.2f, -8.8f), 2);
		GenerateZhuangShi (new Vector2 (-6f, -10f), 5);

		GenerateDoorStartAndEnd (new Vector2 (-4, 0), new Vector2 (-1, -18));

		GenerateHero (new Vector2 (-4, 0), true);

		CameraStopFollowValue = -11.5f;
	}

	public void InitLevel006 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 11);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 11);

		GenerateFloorNormal (new Vector2 (-8, 0), 12);
		GenerateFloorNormal (new Vector2 (-5, -3), 14);
		GenerateFloorNormal (new Vector2 (-8, -6), 8);
		GenerateFloorNormal (new Vector2 (-8, -9), 13);
		GenerateFloorNormal (new Vector2 (0, -12), 9);
		GenerateFloorNormal (new Vector2 (-5, -15), 8);
		GenerateFloorNormal (new Vector2 (-8, -18), 14);
		GenerateFloorGround (new Vector2 (-14, -21), 10);

		GenerateGold (new Vector2 (-6, 0), 1, 2);
		// Fire01Trap gets 0.0f and 3.0f in most calls. InitLevel011 and InitLevel013 each have one
		// call with 1.0f as the third argument.
		GenerateFire01Trap (new Vector2 (-3, -3), 1, 0.0f, 3.0f);
		GenerateGold (new Vector2 (-1, -3), 1, 2);
		GenerateTutorial (new Vector2 (2, -3), "tutorial_fire01");
		GenerateGold (new Vector2 (-7, -9), 1, 3);
		GenerateFire01Trap (new Vector2 (-4, -9), 1, 0.0f, 3.0f);
		GenerateGold (new Vector2 (-2, -9), 1, 2);
		GenerateGold (new Vector2 (0, -12), 1, 3);
		GenerateSpikeTrap (new Vector2 (-5, -15), 1);
		GenerateGold (new Vector2 (0, -15), 1, 2);
		GenerateTutorial (new Vector2 (2, -15), "tutorial_monster");
		GenerateGold (new Vector2 (-6, -18), 1, 5);
		// GenerateMonster receives 0 as its second argument in every call across these levels.
		GenerateMonster (new Vector2 (-3, -18), 0);
		GenerateGold (new Vector2 (2, -21), 1, 2);

		GenerateZhuangShi (new Vector2 (5.8f, 2f), 7);
		GenerateZhuangShi (new Vector2 (7f, -3f), 2);
		GenerateZhuangShi (new Vector2 (4.8f, -6.5f), 9);
		GenerateZhuangShi (new Vector2 (-6.8f, -10f), 3);
		GenerateZhuangShi (new Vector2 (5.8f, -16f), 6);

		GenerateDoorStartAndEnd (new Vector2 (-2, 0), new Vector2 (-1, -21));

		GenerateHero (new Vector2 (-2, 0), true);


		// Ground at -21 gives -21 + 6.5 = -14.5, and InitLevel007 has the same ground row and
		// value.
		CameraStopFollowValue = -14.5f;
	}

	public void InitLevel007 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 11);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 11);

		GenerateFloorNormal (new Vector2 (-8, 0), 17);
		GenerateFloorNormal (new Vector2 (-2, -3), 11);
		GenerateFloorNormal (new Vector2 (-8, -6), 9);
		GenerateFloorNormal (new Vector2 (0, -9), 6);
		GenerateFloorNormal (new Vector2 (-5, -12), 14);
		GenerateFloorNormal (new Vector2 (-8, -15), 10);
		GenerateFloorNormal (new Vector2 (-3, -18), 12);
		GenerateFloorGround (new Vector2 (-14, -21), 10);

		GenerateTutorial (new Vector2 (0, 0), "tutorial_doorTransfer");
		// GenerateDoorTransfer takes two positions. Here they sit on the y 0 and y -3 floor rows.
		GenerateDoorTransfer (new Vector2 (-4, 0), new Vector2 (4, -3));

		GenerateGold (new Vector2 (-2, -3), 1, 1);
		GenerateBox (new Vector2 (-1, -3), 1, true, false);
		GenerateGold (new Vector2 (-2, -6), 1, 2);
		GenerateFire01Trap (new Vector2 (0, -6), 1, 0.0f, 3.0f);
		GenerateGold (new Vector2 (-1, -10), 2, 1);
		GenerateGold (new Vector2 (4, -9), 1, 2);

		GenerateFire01Trap (new Vector2 (2, -12), 1, 0.0f, 3.0f);
		GenerateGold (new Vector2 (3, -12), 1, 3);
		GenerateBox (new Vector2 (-3, -15), 1, false, false);
		// This box uses a fractional x and a count of 2, directly after the box at x -3 on the
		// same row.
		GenerateBox (new Vector2 (-1.83f, -15), 2, true, false);
		GenerateFire01Trap (new Vector2 (-3, -18), 1, 0.0f, 3.0f);
		GenerateGold (new Vector2 (-2, -18), 1, 3);
		GenerateSpikeTrap (new Vector2 (4, -18), 1);
		GenerateSpikeTrap (new Vector2 (-7, -21), 1);
		GenerateBox (new Vector2 (-2, -21), 1, false, false);
		GenerateGold (new Vector2 (-1, -21), 1, 2);

		GenerateZhuangShi (new Vector2 (-6.4f, 0f), 1);
		GenerateZhuangShi (new Vector2 (1f, 0.1f), 2);
		GenerateZhuangShi (new Vector2 (7.2f, -3.8f), 3);
		GenerateZhuangShi (new Vector2 (6.4f, -7f), 5);
		GenerateZhuangShi (new Vector2 (-5.8f, -8.5f), 11);
		GenerateZhuangShi (new Vector2 (5.5f, -12.8f), 13);

		GenerateDoorStartAndEnd (new Vector2 (5, 0), new Vector2 (5, -21));

		GenerateHero (new Vector2 (5, 0), false);


		CameraStopFollowValue = -14.5f;
	}

	public void InitLevel008 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 13);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 13);

		// Row y 0 is split into two segments, starting at x -6 and x 6. The ejection at (6, 0)
		// below sits on the second segment.
		GenerateFloorNormal (new Vector2 (-6, 0), 7); 
		GenerateFloorNormal (new Vector2 (6, 0), 3);
		GenerateFloorNormal (new Vector2 (-8, -3), 3);
		GenerateFloorNormal (new Vector2 (-3, -3), 12);

		GenerateFloorNormal (new Vector2 (-8, -6), 9);
		GenerateFloorNormal (new Vector2 (-1, -9), 10);
		GenerateFloorNormal (new Vector2 (5, -12), 4);
		GenerateFloorNormal (new Vector2 (-8, -15), 10);
		GenerateFloorNormal (new Vector2 (-8, -18), 14);
		GenerateFloorNormal (new Vector2 (-2, -21), 11);
		GenerateFloorGround (new Vector2 (-14, -24), 10);

		// These five single golds trace an arch above row y 0, rising from y 3 at x 1.2 to 3.9 at
		// x 2.2 and falling to 2.2 at x 4.7.
		GenerateGold (new Vector2 (1.2f, 3), 1, 1);
		GenerateGold (new Vector2 (2.2f, 3.9f), 1, 1);
		GenerateGold (new Vector2 (3.4f, 3.8f), 1, 1);
		GenerateGold (new Vector2 (4, 3.2f), 1, 1);
		GenerateGold (new Vector2 (4.7f, 2.2f), 1, 1);
		GenerateEjection (new Vector2 (6, 0), false);
		GenerateEjection (new Vector2 (2, -3), true);
		GenerateGold (new Vector2 (-7, -3), 1, 2);
		GenerateGold (new Vector2 (-3, -3), 1, 2);
		GenerateSpikeTrap (new Vector2 (-7, -6), 1);
		GenerateGold (new Vector2 (-6, -6), 1, 1);
		GenerateFire01Trap (new Vector2 (-1, -9), 1, 0.0f, 3.0f);
		GenerateGold (new Vector2 (6, -9), 1, 3);
		// The transfer leads from row -12 on the right to row -15 on the left. The gold at (4,
		// -11) sits between rows -9 and -12.
		GenerateDoorTransfer (new Vector2 (6, -12), new Vector2 (-6, -15));
		GenerateGold (new Vector2 (4, -11), 4, 1);
		GenerateGold (new Vector2 (0, -15), 1, 2);
		GenerateGold (new Vector2 (-7, -18), 1, 3);
		GenerateFire01Trap (new Vector2 (-2, -18), 1, 0.0f, 3.0f);
		GenerateMonster (new Vector2 (2, -21), 0);
		GenerateGold (new Vector2 (-7, -24), 1, 2);

		GenerateZhuangShi (new Vector2 (-0.7f, 0.1f), 1);
		GenerateZhuangShi (new Vector2 (-6.7f, -2.9f), 2);
		GenerateZhuangShi (new Vector2 (-4.7f, -7.4f), 9);
		GenerateZhuangShi (new Vector2 (0f, -9f), 1);
		GenerateZhuangShi (new Vector2 (7.3f, -13f), 4);
		GenerateZhuangShi (new Vector2 (4.5f, -16f), 6);
		GenerateZhuangShi (new Vector2 (-6f, -18.9f), 13);

		GenerateDoorStartAndEnd (new Vector2 (-4, 0), new Vector2 (5, -24));

		GenerateHero (new Vector2 (-4, 0), true);



		// Ground at -24 gives -24 + 6.5 = -17.5, which InitLevel009 repeats.
		CameraStopFollowValue = -17.5f;
	}

	public void InitLevel009 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 13);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 13);

		GenerateFloorNormal (new Vector2 (-3, 0), 12); 
		GenerateTutorial (new Vector2 (-3, -3), "tutorial_floorfragile");
		GenerateFloorNormal (new Vector2 (-8, -3), 8);
		// Row -3 is built from three calls with increasing x starts (-8, 0.1, 2.4). Changing one
		// segment's count may require moving the next start so the row stays continuous.
		GenerateFloorFragile (new Vector2 (0.1f, -3), 2);
		GenerateFloorNormal (new Vector2 (2.4f, -3), 7);
		GenerateFloorNormal (new Vector2 (-3, -6), 12);
		GenerateFloorNormal (new Vector2 (-2, -9), 9);
		GenerateFloorFragile (new Vector2 (7.1f, -9), 1);
		GenerateFloorNormal (new Vector2 (-5, -12), 14);
		GenerateFloorNormal (new Vector2 (-8, -15), 8);
		// Fragile segments on rows -9, -15 and -21 are placed between or after normal segments on
		// the same y. Their fractional x values follow the same chaining as on row -3.
		GenerateFloorFragile (new Vector2 (0.1f, -15), 3);
		GenerateFloorNormal (new Vector2 (3.65f, -15), 6);
		GenerateFloorNormal (new Vector2 (-3, -18), 12);
		GenerateFloorNormal (new Vector2 (-5, -21), 11);
		GenerateFloorFragile (new Vector2 (6.1f, -21), 2);
		GenerateFloorGround (new Vector2 (-14, -24), 10);

		GenerateGold (new Vector2 (-7, -3), 1, 2);
		GenerateGold (new Vector2 (5.4f, -3), 1, 2);
		GenerateGold (new Vector2 (4, -6), 1, 2);
		GenerateSpikeTrap (new Vector2 (6, -6), 1);
		GenerateGold (new Vector2 (-3, -9), 3, 1);
		GenerateGold (new Vector2 (4, -9), 1, 2);
		GenerateDoorTransfer (new Vector2 (1, -9), new Vector2 (3, -12));
		GenerateBox (new Vector2 (-5, -12), 1, true, false);
		GenerateGold (new Vector2 (5, -12), 1, 2);
		GenerateGold (new Vector2 (-7, -15), 1, 3);
		GenerateGold (new Vector2 (5.65f, -15), 1, 2);
		GenerateFire01Trap (new Vector2 (-3, -18), 1, 0.0f, 3.0f);
		GenerateSpikeTrap (new Vector2 (4, -18), 1);
		GenerateBox (new Vector2 (-2, -21), 1, false, false);
		GenerateGold (new Vector2 (6.1f, -21), 1, 2);
		GenerateGold (new Vector2 (-2, -24), 1, 3);

		GenerateZhuangShi (new Vector2 (-6f, 1.8f), 10);
		GenerateZhuangShi (new Vector2 (-1.8f, -3f), 2);
		GenerateZhuangShi (new Vector2 (-5f, -8.5f), 11);
		GenerateZhuangShi (new Vector2 (-1.3f, -15.8f), 13);
		GenerateZhuangShi (new Vector2 (-7.1f, -18.7f), 3);

		GenerateDoorStartAndEnd (new Vector2 (5, 0), new Vector2 (3, -24));

		GenerateHero (new Vector2 (5, 0), false);



		CameraStopFollowValue = -17.5f;
	}

	public void InitLevel010 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 10);

		GenerateFloorNormal (new Vector2 (-8, 0), 5); 
		GenerateFloorNormal (new Vector2 (2.8f, 0), 7);

		GenerateFloorNormal (new Vector2 (-8, -3), 5);
		// Rows -3, -6 and -9 each follow the order normal, fragile, normal. Every box below sits
		// on one of the y -3 or y -6 rows.
		GenerateFloorFragile (new Vector2 (-2.9f, -3), 6);
		GenerateFloorNormal (new Vector2 (4.2f, -3), 5);

		GenerateFloorNormal (new Vector2 (-8, -6), 6);
		GenerateFloorFragile (new Vector2 (-1.7f, -6), 5);
		GenerateFloorNormal (new Vector2 (4.2f, -6), 5);

		GenerateFloorNormal (new Vector2 (-8, -9), 11);
		GenerateFloorFragile (new Vector2 (3.1f, -9), 2);
		GenerateFloorNormal (new Vector2 (5.5f, -9), 4);

		GenerateFloorGround (new Vector2 (-14, -12), 10);

		// This transfer and the one from (6.5, -3) to (-6.5, -6) are the only two in this level.
		// Each lands on a different row.
		GenerateDoorTransfer (new Vector2 (-6, 0), new Vector2 (6.5f, -9));
		GenerateGold (new Vector2 (-4, 0), 1, 1);
		GenerateBox (new Vector2 (-2.9f, -3), 1, true, true);
		GenerateBox (new Vector2 (3.1f, -3), 1, true, true);
		GenerateBox (new Vector2 (-3, -6), 1, true, true);
		GenerateBox (new Vector2 (3.1f, -6), 1, true, true);

		// This spike trap starts left of the row's -8 floor start. It uses a count of 4, and the
		// one at (4.3, -6) uses 5.
		GenerateSpikeTrap (new Vector2 (-8.5f, -3), 4);
		GenerateDoorTransfer (new Vector2 (6.5f, -3), new Vector2 (-6.5f, -6));
		GenerateSpikeTrap (new Vector2 (4.3f, -6), 5);

		GenerateGold (new Vector2 (-6, -9), 1, 6);
		GenerateGold (new Vector2 (0, -12), 1, 3);
			
		GenerateZhuangShi (new Vector2 (-4.8f, 0f), 1);
		GenerateZhuangShi (new Vector2 (3.5f, 0f), 2);
		GenerateZhuangShi (new Vector2 (5.9f, -9.8f), 13);

		GenerateDoorStartAndEnd (new Vector2 (5, 0), new Vector2 (-5, -12));

		GenerateHero (new Vector2 (5, 0), false);



		// Ground at -12 gives -12 + 6.5 = -5.5, the same value as InitLevel004, InitLevel011,
		// InitLevel012 and InitLevel013.
		CameraStopFollowValue = -5.5f;
	}

	public void InitLevel011 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 10);

		GenerateFloorNormal (new Vector2 (-8, 0), 7); 
		GenerateFloorNormal (new Vector2 (-4, -3), 10);
		GenerateMonster (new Vector2 (2, -3), 0);
		GenerateBox (new Vector2 (-1, -3), 1, false, false);
		GenerateSpikeTrap (new Vector2 (-4, -3), 2);

		// Row -6 is a single fragile call starting at -8 with count 15, the same start and count
		// as a full normal row such as (-8, -9) in InitLevel005.
		GenerateFloorFragile (new Vector2 (-8, -6), 15);
		GenerateMonster (new Vector2 (0, -6), 0);
		GenerateFloorNormal (new Vector2 (-3.6f, -9), 9);
		GenerateSpikeTrap (new Vector2 (-3.6f, -9), 2);
		GenerateFire01Trap (new Vector2 (3, -9), 1, 1.0f, 3.0f);
		GenerateMonster (new Vector2 (0, -9), 0);

		// The box and monster on y -12 are created before GenerateFloorGround. Elsewhere, ground
		// is usually the last floor call before the pickups.
		GenerateBox (new Vector2 (-2, -12), 5, true, false);
		GenerateMonster (new Vector2 (6, -12), 0);
		GenerateFloorGround (new Vector2 (-14, -12), 10);

		GenerateGold (new Vector2 (3, -3), 1, 2);
		GenerateGold (new Vector2 (0, -6), 1, 5);
		GenerateGold (new Vector2 (-1, -9), 1, 5);

		GenerateZhuangShi (new Vector2 (-6.6f, 0f), 1);
		GenerateZhuangShi (new Vector2 (-3.2f, -3), 2);
		GenerateZhuangShi (new Vector2 (5.8f, -0.3f), 8);
		GenerateZhuangShi (new Vector2 (4.1f, -9.8f), 13);

		GenerateDoorStartAndEnd (new Vector2 (-4, 0), new Vector2 (-6, -12));

		GenerateHero (new Vector2 (-4, 0), true);

		CameraStopFollowValue = -5.5f;
	}

	public void InitLevel012 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 8);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 8);

		GenerateFloorNormal (new Vector2 (-8, 0), 13); 
		GenerateFloorFragile (new Vector2 (5.1f, 0), 3);
		// Row -3 is entirely fragile, and the gold call at (-5, -3) on it uses the largest count
		// in these levels, 16.
		GenerateFloorFragile (new Vector2 (-8, -3), 15);

		GenerateFloorNormal (new Vector2 (-8, -6), 4);
		GenerateFloorFragile (new Vector2 (-3.9f, -6), 2);
		GenerateFloorNormal (new Vector2 (-1.6f, -6), 12);
		GenerateFloorNormal (new Vector2 (-8, -9), 13);
		GenerateFloorGround (new Vector2 (-14, -12), 10);

		// The transfer lands on the ground row, where this level also places both the start and
		// end doors.
		GenerateDoorTransfer (new Vector2 (-5, 0), new Vector2 (0, -12));
		GenerateGold (new Vector2 (-7, 0), 1, 1);
		GenerateGold (new Vector2 (5, 0), 1, 4);
		GenerateGold (new Vector2 (-5, -3), 1, 16);
		GenerateSpikeTrap (new Vector2 (-8, -6), 3);
		GenerateSpikeTrap (new Vector2 (-1.5f, -6), 12);
		GenerateGold (new Vector2 (0, -9), 1, 3);
		GenerateFire01Trap (new Vector2 (4, -9), 1, 0.0f, 3.0f);

		GenerateZhuangShi (new Vector2 (2.8f, 2f), 6);
		GenerateZhuangShi (new Vector2 (7.2f, -7f), 4);
		GenerateZhuangShi (new Vector2 (-3.8f, -2.7f), 6);
		GenerateZhuangShi (new Vector2 (-5.7f, -6f), 1);

		// Start and end share y -12, 12 apart in x. This is the only level here where the end door
		// is not below the start door.
		GenerateDoorStartAndEnd (new Vector2 (-6, -12), new Vector2 (6, -12));

		GenerateHero (new Vector2 (-6, -12), true);

		CameraStopFollowValue = -5.5f;
	}

	public void InitLevel013 ()
	{
		GenerateWallBG (new Vector2 (-14, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10, 7.5f), 1, 10);

		GenerateFloorNormal (new Vector2 (-3, 0), 12); 
		GenerateFloorFragile (new Vector2 (-8, -3), 5);
		GenerateFloorNormal (new Vector2 (-8, -6), 7);
		GenerateFloorFragile (new Vector2 (-0.9f, -6), 3);
		GenerateFloorNormal (new Vector2 (2.6f, -6), 3);
		GenerateFloorFragile (new Vector2 (5.72f, -6), 4);
		// This Fire01Trap has a fractional x and a count of 2 on row -6. It is the only Fire01Trap
		// call here with a count other than 1.
		GenerateFire01Trap (new Vector2 (-3.65f, -6), 2, 0.0f, 3.0f);

		GenerateDoorTransfer (new Vector2 (3.6f, -6), new Vector2 (5, -9));
		GenerateFloorNormal (new Vector2 (-8, -9), 7);
		GenerateFloorNormal (new Vector2 (2.6f, -9), 7);
		GenerateFire01Trap (new Vector2 (2.6f, -9), 1, 1.0f, 3.0f);
		GenerateEjection (new Vector2 (-1.4f, -12), true);
		GenerateEjection (new Vector2 (2, -12), false);
		// This second transfer is created after the ejections. It leads from the top row at (5, 0)
		// to row -9 on the left.
		GenerateDoorTransfer (new Vector2 (5, 0), new Vector2 (-6, -9));
		GenerateFloorGround (new Vector2 (-14, -12), 10);

		GenerateGold (new Vector2 (-2, 0), 1, 3);
		GenerateGold (new Vector2 (-7, -3), 1, 5);
		GenerateGold (new Vector2 (-1, -6), 1, 3);
		GenerateGold (new Vector2 (-4, -9), 1, 3);
		GenerateGold (new Vector2 (7, -9), 1, 1);

		GenerateZhuangShi (new Vector2 (-2.4f, 0f), 2);
		GenerateZhuangShi (new Vector2 (-6f, 1.7f), 5);
		GenerateZhuangShi (new Vector2 (7.1f, -0.8f), 3);
		GenerateZhuangShi (new Vector2 (-2.7f, -9f), 1);

		// The hero starts on the ground row at (5, -12), and the end door is above it on row -6.
		GenerateDoorStartAndEnd (new Vector2 (5, -12), new Vector2 (-6, -6));

		GenerateHero (new Vector2 (5, -12), false);

		CameraStopFollowValue = -5.5f;
	}
}
