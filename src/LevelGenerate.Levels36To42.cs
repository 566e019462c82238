/*
 * Builds levels 36 through 42, one public InitLevel method each, by calling the class's Generate
 * helpers with fixed world coordinates. Every method runs in the same order: backdrop and side
 * wall, then floors and hazards row by row from the top down, then gold, decorations, the start
 * and end doors, the hero, and last the CameraStopFollowValue field, which each method overwrites.
 * Floor rows sit on y values that are multiples of 3. Every level ends with a GenerateFloorGround
 * call at x -14 with 10, and its y matches the end door's y.
 */
using UnityEngine;

public partial class LevelGenerate : MonoBehaviour {

	//第 36 关
	public void InitLevel036(){
		// The backdrop and the side wall get the same top y (7.5) and the same last argument (15).
		// Every level here keeps these two calls matched, so change one only together with the
		// other.
		GenerateWallBG (new Vector2 (-14f, 7.5f), 13, 15);
		GenerateWallSide (new Vector2 (-10f, 7.5f), 1, 15);

		GenerateFloorNormal (new Vector2 (-3f, 3f), 9);
		// The sawtooth's first point repeats its own position (-2,3). Its second point lies 6
		// units to the right on the same y 3 row as the floor under it.
		GenerateSawtooth (new Vector2 (-2f, 3f), 6, new Vector2 (-2f, 3f), new Vector2(4f,3f), 2f, 2);
		GenerateFloorNormal (new Vector2 (-8f, 0f), 2);
		GenerateEjection (new Vector2 (-7f, 0f), true);
		GenerateFloorFragile (new Vector2 (-5.9f, 0f), 2);
		GenerateFloorNormal (new Vector2 (-3.6f, 0f), 13);
		GenerateFloorNormal (new Vector2 (-5f, -3f), 14);
		GenerateSawtooth (new Vector2 (-4f, -3f), 9, new Vector2 (-4f, -3f), new Vector2(6f,-3f), 2f, 1);
		GenerateFloorNormal (new Vector2 (-8f, -6f), 14);
		GenerateFloorNormal (new Vector2 (-4f, -9f), 7);
		// The moving floor's two points share x -6 and are exactly one row apart, from y -9 down
		// to y -12.
		GenerateFloorMove (new Vector2 (-6f, -9f), new Vector2(-6,-12), 1);
		GenerateFloorNormal (new Vector2 (-4f, -12f), 10);
		GenerateSpikeTrap (new Vector2 (0f, -12f), 1);
		// The transfer door joins a point on the y -12 row to one on the y -18 row, two rows lower
		// and 3 units further right.
		GenerateDoorTransfer (new Vector2 (2f, -12f), new Vector2 (5f, -18f));
		GenerateFloorNormal (new Vector2 (-8f, -15f), 17);
		GenerateEjection (new Vector2 (-7f, -15f), true);
		GenerateFloorNormal (new Vector2 (-4f, -18f), 3);
		// The mechanism's first point is on the y -21 row, and its other two points sit one row
		// higher on y -18, 3 units apart.
		GenerateMechanism01 (new Vector2(-3f,-21f),new Vector2(0f,-18f),new Vector2(3f,-18f),1f);
		GenerateFloorNormal (new Vector2 (2f, -18f), 7);
		GenerateFloorNormal (new Vector2 (-8f, -21f), 7);
		GenerateEjection (new Vector2 (-7f, -21f), true);
		GenerateFloorNormal (new Vector2 (6f, -21f), 3);
		GenerateFloorNormal (new Vector2 (-3f, -24f), 8);
		GenerateEjection (new Vector2 (2f, -24f), true);
		GenerateFloorNormal (new Vector2 (-8f, -27f), 7);
		GenerateFloorFragile (new Vector2 (-0.9f, -27f), 3);
		GenerateFloorNormal (new Vector2 (2.6f, -27f), 7);
		GenerateEjection (new Vector2 (-7f, -27f), true);
		GenerateFire01Trap (new Vector2 (4f, -30f), 1, 0f, 3f);
		GenerateFloorGround (new Vector2 (-14f, -30f), 10);
		
		//金币
		GenerateGold(new Vector2(-1f,3f),1,4);
		GenerateGold(new Vector2(5f,0f),1,2);
		GenerateGold(new Vector2(0f,-3f),1,4);
		GenerateGold(new Vector2(-3f,-6f),1,3);
		GenerateGold(new Vector2(0f,-9f),1,2);
		GenerateGold(new Vector2(-3f,-12f),1,2);
		GenerateGold(new Vector2(-1f,-15f),1,4);
		GenerateGold(new Vector2(-4f,-18f),1,3);
		// These coins sit at y -20, one unit above the -21 row. The next call is one unit below
		// that row, at y -22.
		GenerateGold(new Vector2(-1f,-20f),3,1);
		GenerateGold(new Vector2(7f,-21f),1,1);
		GenerateGold(new Vector2(5f,-22f),3,1);
		GenerateGold(new Vector2(-3f,-24f),1,3);
		GenerateGold(new Vector2(-2f,-27f),1,5);
		GenerateGold(new Vector2(1.6f,-29f),2,1);
		GenerateGold(new Vector2(5f,-30f),1,3);

		//装饰
		GenerateZhuangShi(new Vector2(-2.3f,3f),1);
		GenerateZhuangShi(new Vector2(-6.8f,-2.2f),8);
		GenerateZhuangShi(new Vector2(4f,-6f),2);
		GenerateZhuangShi(new Vector2(-6.3f,-17.2f),8);
		GenerateZhuangShi(new Vector2(-2.7f,-21f),1);
		GenerateZhuangShi(new Vector2(2.8f,-27.9f),13);

		// The start door's point equals the hero's spawn point, and the end door at y -30 is on
		// the ground row. All seven levels keep both of these matches.
		GenerateDoorStartAndEnd (new Vector2(1f,0f),new Vector2(-6f,-30f));
		GenerateHero (new Vector2(1f,0f),false);
		
		// Worked value: -23.5 is 6.5 above the ground row at y -30. Levels 37, 38, 40, 41 and 42
		// use the same 6.5 offset from their own ground row.
		CameraStopFollowValue = -23.5f;
	}

	//第 37 关
	public void InitLevel037(){
		// The backdrop top is y 13.5, 6 units higher than the 7.5 used by the other levels here.
		// This level's highest floor row is y 9, also 6 above the highest rows of levels 36 and
		// 42.
		GenerateWallBG (new Vector2 (-14f, 13.5f), 13, 15);
		GenerateWallSide (new Vector2 (-10f, 13.5f), 1, 15);

		GenerateFloorNormal (new Vector2 (-4f, 9f), 8);
		GenerateFloorNormal (new Vector2 (-4f, 6f), 8);
		
		GenerateFire01Trap (new Vector2 (3f, 6f), 1, 0f, 3f);
		GenerateFloorFragile (new Vector2 (4.1f, 6f), 2);
		GenerateFloorNormal (new Vector2 (6.5f, 6f), 3);
		GenerateEjection (new Vector2 (7f, 6f), false);

		GenerateFloorNormal (new Vector2 (-2f, 3f), 11);
		GenerateBox(new Vector2(6f,3f),1,true,false);
		GenerateFloorNormal (new Vector2 (-4f, 0f), 8);
		// This moving floor spans two rows, from y 6 down to y 0. The moving floors in levels 36
		// and 38 span only one row.
		GenerateFloorMove (new Vector2 (-6f, 6f), new Vector2(-6,0), 1f);
		// Across these levels, Fire02Trap calls at x -7.3 or -7.5 pass 180f, and those at x 7.3 or
		// 7.5 pass 0f. This one's y of -1.6 lies between the 0 and -3 rows.
		GenerateFire02Trap(new Vector2(-7.3f,-1.6f),180f,3f,3f);
		GenerateFloorNormal (new Vector2 (-3f, -3f), 5);

		// As in level 36, the mechanism's two later points lie one row above its first point: y -3
		// against y -6.
		GenerateMechanism01 (new Vector2(-2f,-6f),new Vector2(3f,-3f),new Vector2(6f,-3f),1f);
		GenerateFloorNormal (new Vector2 (5f, -3f), 4);
		GenerateFloorNormal (new Vector2 (-8f, -6f), 7);
		GenerateEjection (new Vector2 (-7f, -6f), true);
		GenerateFloorNormal (new Vector2 (2f, -6f), 7);
		
		GenerateFloorNormal (new Vector2 (-5f, -9f), 11);
		// Every GenerateMonster call in these levels passes 0 as its second argument.
		GenerateMonster (new Vector2 (0f, -9f), 0);
		GenerateFloorNormal (new Vector2 (-8f, -12f), 3);
		GenerateFloorNormal (new Vector2 (2f, -12f), 4);
		
		GenerateFloorNormal (new Vector2 (-8f, -15f), 14);
		GenerateEjection (new Vector2 (-2f, -15f), true);
		GenerateBox(new Vector2(3f,-15f),1,false,false);
		
		GenerateFloorNormal (new Vector2 (-8f, -18f), 10);
		GenerateSpikeTrap (new Vector2 (-6f, -18f), 1);
		GenerateFloorFragile (new Vector2 (2.1f, -18f), 2);
		GenerateFloorNormal (new Vector2 (4.5f, -18f), 5);
		GenerateFire01Trap (new Vector2 (1f, -18f), 1, 0f, 3f);
		
		GenerateFloorNormal (new Vector2 (-8f, -21f), 14);
		// The sawtooth runs from x -7 to x 0 along the y -21 row of the wide floor placed just
		// before it.
		GenerateSawtooth (new Vector2 (-7f, -21f), 7, new Vector2 (-7f, -21f), new Vector2(0f,-21f), 2f, 1);
		GenerateBox(new Vector2(3f,-21f),1,false,false);
		GenerateBox(new Vector2(4.5f,-21f),1,true,false);
		// This Fire01Trap shares the y -24 row with GenerateFloorGround, as the last Fire01Trap
		// does in level 36 (y -30) and level 38 (y -36).
		GenerateFire01Trap (new Vector2 (3f, -24f), 1, 0f, 3f);
		GenerateFloorGround (new Vector2 (-14f, -24f), 10);
		
		//金币
		GenerateGold(new Vector2(-2f,9f),1,3);
		GenerateGold(new Vector2(-5f,9f),2,1);
		GenerateGold(new Vector2(-2f,6f),1,3);
		GenerateGold(new Vector2(-1f,3f),1,3);
		GenerateGold(new Vector2(-2f,-3f),1,3);
		GenerateGold(new Vector2(-5f,-6f),1,2);
		GenerateGold(new Vector2(5f,-6f),1,3);
		GenerateGold(new Vector2(-5f,-9f),1,3);
		GenerateGold(new Vector2(3f,-9f),1,3);
		GenerateGold(new Vector2(-7f,-12f),1,2);
		GenerateGold(new Vector2(3f,-12f),1,2);
		GenerateGold(new Vector2(-4f,-18f),1,3);
		GenerateGold(new Vector2(-4f,-21f),1,4);
		GenerateGold(new Vector2(6f,-24f),1,2);

		//装饰
		GenerateZhuangShi(new Vector2(5f,3f),1);
		GenerateZhuangShi(new Vector2(-6f,4.8f),7);
		GenerateZhuangShi(new Vector2(6f,7.9f),5);
		GenerateZhuangShi(new Vector2(-2.2f,-3f),1);
		GenerateZhuangShi(new Vector2(-3f,-12f),14);
		GenerateZhuangShi(new Vector2(6.5f,-12f),15);
		GenerateZhuangShi(new Vector2(-4f,-15f),1);
		GenerateZhuangShi(new Vector2(4.3f,-21f),2);

		GenerateDoorStartAndEnd (new Vector2(0f,0f),new Vector2(-2f,-24f));
		GenerateHero (new Vector2(0f,0f),false);
		
		// Worked value: -17.5 = -24 + 6.5, the ground row plus the usual offset.
		CameraStopFollowValue = -17.5f;
	}

	//第 38 关
	public void InitLevel038(){
		// The last argument, 16, is the same as in level 39. Levels 36 and 37 use 15, and levels
		// 40 to 42 use 10.
		GenerateWallBG (new Vector2 (-14f, 7.5f), 13, 16);
		GenerateWallSide (new Vector2 (-10f, 7.5f), 1, 16);
		
		GenerateFloorNormal (new Vector2 (-5f, 0f), 14);
		GenerateFire01Trap(new Vector2(3f,0f),1,0f,3f);
		GenerateBox(new Vector2(5f,0f),1,false,false);

		GenerateFloorNormal (new Vector2 (-8f, -3f), 9);
		GenerateFloorMove (new Vector2 (-6f, -6f), new Vector2(-6,-9), 1f);
		GenerateFloorFragile (new Vector2 (-4f, -6f), 3);
		GenerateFloorNormal (new Vector2 (-1f, -6f), 6);
		// This Fire01Trap passes 1f as its third argument where most calls pass 0f. Level 39 does
		// the same on the y -12 row.
		GenerateFire01Trap(new Vector2(4f,-6f),1,1f,3f);

		GenerateFloorNormal (new Vector2 (-4f, -9f), 13);
		GenerateBox(new Vector2(0f,-9f),1,false,false);
		
		GenerateFloorNormal (new Vector2 (-2f, -12f), 6);
		GenerateFire01Trap (new Vector2 (1f, -12f), 1, 0f, 3f);
		
		GenerateFloorNormal (new Vector2 (-8f, -15f), 10);
		GenerateFloorFragile (new Vector2 (2.1f, -15f), 2);
		GenerateSpikeTrap (new Vector2 (-6f, -15f), 1);
		GenerateFloorNormal (new Vector2 (4.5f, -15f), 5);
		GenerateEjection (new Vector2(7f,-15f),false);
		
		GenerateFloorNormal (new Vector2 (-2f, -18f), 8);
		
		GenerateFloorNormal (new Vector2 (-8f, -21f), 3);
		GenerateEjection (new Vector2(-6f,-21f),true);
		GenerateFloorNormal (new Vector2 (3f, -21f), 3);
		GenerateFloorFragile (new Vector2 (6.1f, -21f), 3);
		
		GenerateFloorNormal (new Vector2 (-8f, -24f), 14);
		GenerateEjection (new Vector2(-2f,-24f),false);
		
		GenerateFloorNormal (new Vector2 (-3f, -27f), 12);
		GenerateMonster (new Vector2 (0f, -27f), 0);
		
		// This right-edge trap passes 0f and sits at y -28, one unit below the -27 row rather than
		// halfway between rows.
		GenerateFire02Trap (new Vector2 (7.3f, -28f), 0f, 3f, 3f);
		// The mechanism's first point is on y -33 and its other two on y -30, one row up and 4
		// units apart (x -4 to 0).
		GenerateMechanism01 (new Vector2(-3f,-33f),new Vector2(-4f,-30f),new Vector2(0f,-30f),1f);
		GenerateFloorNormal (new Vector2 (-5f, -30f), 4);
		GenerateFloorNormal (new Vector2 (2f, -30f), 2);
		GenerateFloorNormal (new Vector2 (-4f, -33f), 13);
		GenerateEjection (new Vector2(7f,-33f),false);
		GenerateFire01Trap (new Vector2 (-3f, -36f), 1, 0f, 3f);

		GenerateFloorGround (new Vector2 (-14f, -36f), 10);
		
		//金币
		GenerateGold(new Vector2(7f,0f),1,1);
		GenerateGold(new Vector2(-4f,-3f),1,3);
		GenerateGold(new Vector2(-3f,-6f),1,3);
		GenerateGold(new Vector2(5f,-7f),3,1);
		GenerateGold(new Vector2(-2f,-12f),1,2);
		GenerateGold(new Vector2(3f,-12f),1,1);
		GenerateGold(new Vector2(0f,-15f),1,2);
		GenerateGold(new Vector2(-2f,-18f),1,3);
		GenerateGold(new Vector2(3f,-21f),1,3);
		GenerateGold(new Vector2(-7f,-24f),1,3);
		GenerateGold(new Vector2(3f,-24f),1,3);
		GenerateGold(new Vector2(0f,-27f),1,3);
		GenerateGold(new Vector2(2f,-30f),1,2);
		// This gold call passes 5 and 1, and its y of -30 is the row of the mechanism's two upper
		// points.
		GenerateGold(new Vector2(-6f,-30f),5,1);
		GenerateGold(new Vector2(2f,-33f),1,3);

		//装饰
		GenerateZhuangShi(new Vector2(1f,0f),1);
		GenerateZhuangShi(new Vector2(5.4f,-2.8f),10);
		GenerateZhuangShi(new Vector2(-3.2f,-9f),2);
		GenerateZhuangShi(new Vector2(5.8f,-11f),11);
		GenerateZhuangShi(new Vector2(-6.5f,-18f),9);
		GenerateZhuangShi(new Vector2(-1.8f,-20.3f),7);
		GenerateZhuangShi(new Vector2(-5f,-24f),1);
		
		GenerateDoorStartAndEnd (new Vector2(-2f,0f),new Vector2(3f,-36f));
		GenerateHero (new Vector2(-2f,0f),false);
		
		// Worked value: -29.5 = -36 + 6.5.
		CameraStopFollowValue = -29.5f;
	}

	//第 39 关
	public void InitLevel039(){
		GenerateWallBG (new Vector2 (-14f, 7.5f), 13, 16);
		GenerateWallSide (new Vector2 (-10f, 7.5f), 1, 16);

		GenerateFloorNormal (new Vector2 (-8f, 0f), 9);
		GenerateFloorNormal (new Vector2 (-4f, -3f), 9);

		GenerateMonster (new Vector2 (0f, -3f), 0);
		
		GenerateFloorFragile (new Vector2 (-8.5f, -6f), 3);
		GenerateFloorNormal (new Vector2 (-5f, -6f), 10);
		// The sawtooth's second point ends at the non-integer x 2.5. Its first point repeats the
		// position (-4,-6).
		GenerateSawtooth (new Vector2 (-4f, -6f), 6, new Vector2(-4f,-6f), new Vector2(2.5f,-6f), 2f,2);
		
		GenerateFloorNormal (new Vector2 (-3f, -9f), 12);
		GenerateFire01Trap (new Vector2 (3f, -9f), 1, 0f, 3f);
		
		GenerateFloorFragile (new Vector2 (-8.5f, -12f), 3);
		GenerateFloorNormal (new Vector2 (-5f, -12f), 8);
		GenerateFire01Trap (new Vector2 (-1f, -12f), 1, 1f, 3f);

		GenerateFloorFragile (new Vector2 (-3.5f, -15f), 3);
		GenerateFloorNormal (new Vector2 (0f, -15f), 9);
		GenerateEjection (new Vector2(6f,-15f),false);
		
		GenerateFloorNormal (new Vector2 (-8f, -18f), 14);
		GenerateEjection (new Vector2(-4f,-18f),true);
		
		GenerateFloorNormal (new Vector2 (-8f, -21f), 3);
		GenerateFloorNormal (new Vector2 (6f, -21f), 3);
		
		GenerateFloorNormal (new Vector2 (-5f, -24f), 11);
		GenerateEjection (new Vector2(-2f,-24f),false);
		
		GenerateFloorFragile (new Vector2 (-8.5f, -27f), 3);
		GenerateFloorNormal (new Vector2 (-5f, -27f), 11);
		GenerateFloorFragile (new Vector2 (6.1f, -27f), 3);
		// The transfer door is created after the floors of both rows it joins. It runs from
		// (1,-24) to (-3,-27), one row down.
		GenerateDoorTransfer(new Vector2(1f,-24f),new Vector2(-3f,-27f));
		
		GenerateFloorNormal (new Vector2 (-4f, -30f), 13);
		GenerateFire01Trap (new Vector2 (2f, -30f), 1, 0f, 3f);
		
		// This sawtooth's position x of -8 differs from its first point's x of -7. It sits on the
		// y -33 ground row instead of a normal floor.
		GenerateSawtooth (new Vector2 (-8f, -33f), 8, new Vector2(-7f,-33f), new Vector2(1f,-33f), 2f,1);

		GenerateFloorGround (new Vector2 (-14f, -33f), 10);
		
		//金币
		GenerateGold(new Vector2(-4f,-3f),1,2);
		GenerateGold(new Vector2(3f,-3f),1,2);
		GenerateGold(new Vector2(-3f,-6f),1,2);
		GenerateGold(new Vector2(-6f,-7f),3,1);
		GenerateGold(new Vector2(-4f,-12f),1,2);
		GenerateGold(new Vector2(1f,-12f),1,2);
		GenerateGold(new Vector2(-6f,-13f),4,1);
		GenerateGold(new Vector2(-7f,-18f),1,3);
		GenerateGold(new Vector2(-7f,-21f),1,2);
		GenerateGold(new Vector2(6f,-21f),1,2);
		GenerateGold(new Vector2(3f,-24f),1,2);
		GenerateGold(new Vector2(-7f,-27f),1,3);
		GenerateGold(new Vector2(2f,-27f),1,3);
		GenerateGold(new Vector2(-3f,-30f),1,3);
		GenerateGold(new Vector2(-5f,-33f),1,5);

		//装饰
		GenerateZhuangShi(new Vector2(5.6f,-1f),6);
		GenerateZhuangShi(new Vector2(4f,1.8f),7);
		GenerateZhuangShi(new Vector2(-6.3f,-3f),9);
		GenerateZhuangShi(new Vector2(0f,-6.7f),15);
		GenerateZhuangShi(new Vector2(1.2f,-12f),1);
		GenerateZhuangShi(new Vector2(-1.5f,-18f),2);
		GenerateZhuangShi(new Vector2(7f,-21.8f),3);
		GenerateZhuangShi(new Vector2(-1f,-27f),1);
		
		GenerateDoorStartAndEnd(new Vector2(-3f,0f),new Vector2(5f,-33f));
		// GenerateHero gets true here and in levels 41 and 42, and false in the other four levels.
		GenerateHero(new Vector2(-3f,0f),true);

		// Worked value: -27.5 is 5.5 above the ground row at y -33. That is one unit less than the
		// 6.5 offset in the other six levels.
		CameraStopFollowValue = -27.5f;
	}

	//第 40 关
	public void InitLevel040(){
		// The value 10 for backdrop and side wall is shared with levels 41 and 42, whose ground
		// rows are at y -18 and -15.
		GenerateWallBG (new Vector2 (-14f, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10f, 7.5f), 1, 10);

		GenerateFloorNormal (new Vector2 (-3f, 0f), 12);
		
		GenerateFloorNormal (new Vector2 (-8f, -3f), 11);
		GenerateFloorFragile (new Vector2 (3.1f, -3f), 6);
		GenerateEjection (new Vector2 (-7f, -3f), true);
		// The two Fire02Traps at y -1.5 and -4.5 sit midway between rows 0/-3 and -3/-6. The left
		// one passes 2f as its last argument, and the right one passes 3f.
		GenerateFire02Trap (new Vector2 (7.5f, -1.5f), 0f, 3f, 3f);
		GenerateFire02Trap (new Vector2 (-7.5f, -4.5f),180f, 3f, 2f);
		
		GenerateFloorNormal (new Vector2 (0f, -6f), 9);
		// In levels 36 to 38, a mechanism's two later points lie one row above its first point.
		// Here they lie two rows below it, at y -15. The last x of 9 is outside the -7.5 to 7.5
		// span of the edge traps.
		GenerateMechanism01(new Vector2(3f,-9f),new Vector2(6f,-15f),new Vector2(9f,-15f),1f);
		GenerateFloorNormal (new Vector2 (-1f, -9f), 7);
		GenerateFloorFragile (new Vector2 (6.1f,-9f),3);
		
		// This trap sits midway between the -6 and -9 rows and passes 1.5f as its last argument.
		GenerateFire02Trap (new Vector2 (-7.5f, -7.5f),180f, 3f, 1.5f);
		GenerateFloorNormal (new Vector2 (-1f, -12f), 10);
		
		GenerateFloorFragile (new Vector2 (-8.5f, -15f), 3);
		GenerateFloorNormal (new Vector2 (-5f, -15f), 10);
		// The transfer door leads from (-4,-15) down one row to (2,-18) on the ground row.
		GenerateDoorTransfer (new Vector2(-4f,-15f),new Vector2(2f,-18f));
		
		GenerateFloorGround (new Vector2 (-14f, -18f), 10);
		
		//金币
		GenerateGold(new Vector2(-2f,0f),1,2);
		GenerateGold(new Vector2(-3f,-3f),1,2);
		GenerateGold(new Vector2(2f,-6f),1,3);
		GenerateGold(new Vector2(6f,-9f),1,3);
		GenerateGold(new Vector2(1f,-12f),1,4);
		GenerateGold(new Vector2(5f,-18f),1,3);
		GenerateGold(new Vector2(-1f,-18f),1,2);
		GenerateGold(new Vector2(-7f,-18f),1,1);

		//装饰
		GenerateZhuangShi(new Vector2(-5.8f,1.7f),10);
		GenerateZhuangShi(new Vector2(-1.5f,-3f),1);
		GenerateZhuangShi(new Vector2(-5f,-5.5f),6);
		// Two decorations with the same second argument, 8, share y -11 and are 2 units apart.
		GenerateZhuangShi(new Vector2(-6f,-11f),8);
		GenerateZhuangShi(new Vector2(-4f,-11f),8);
		GenerateZhuangShi(new Vector2(0f,-12f),2);
		
		GenerateDoorStartAndEnd (new Vector2(4f,0f),new Vector2(-4f,-18f));
		GenerateHero (new Vector2(4f,0f),false);

		// Worked value: -11.5 = -18 + 6.5.
		CameraStopFollowValue = -11.5f;
	}

	//第 41 关
	public void InitLevel041(){
		GenerateWallBG (new Vector2 (-14f, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10f, 7.5f), 1, 10);
		
		GenerateFloorNormal (new Vector2 (-4f, 0f), 9);
		// The spike trap uses the same point (-4,0) as the start of the floor it sits on.
		GenerateSpikeTrap (new Vector2 (-4f, 0f), 1);
		GenerateFloorNormal (new Vector2 (4f, -3f), 5);
		// The two upper sawtooths here pass 1f, where every sawtooth in levels 36 to 39 passes 2f.
		GenerateSawtooth (new Vector2 (4f, -3f), 5, new Vector2 (4f, -3f), new Vector2(7f,-3f), 1f,1);
		
		GenerateFloorFragile (new Vector2 (-5f, -6f), 5);
		GenerateFloorNormal (new Vector2 (1f, -6f), 10);
		GenerateSawtooth (new Vector2 (1f, -6f), 8, new Vector2 (1f, -6f), new Vector2(7f,-6f), 1f,1);
		
		GenerateFloorFragile (new Vector2 (-8f, -9f), 3);
		GenerateFloorNormal (new Vector2 (-4.3f, -9f), 13);
		// This transfer door stays on one row, y -9, from x -3 to x 4.
		GenerateDoorTransfer(new Vector2(-3f,-9f),new Vector2(4f,-9f));
		
		GenerateFloorNormal (new Vector2 (-8f, -12f), 13);
		// The trap's y of -10.5 is midway between the -9 and -12 rows, and its last argument is
		// 4.5.
		GenerateFire02Trap (new Vector2 (7.5f, -10.5f), 0f, 3f, 4.5f);
		
		// The two later points run right to left, from x 3 back to x -2, and the second equals the
		// sawtooth's own position. Level 42's bottom sawtooth is also given right to left.
		GenerateSawtooth (new Vector2 (-2f, -15f), 5, new Vector2(3f,-15f), new Vector2(-2f,-15f), 2f,2);

		GenerateFloorGround (new Vector2 (-14f, -15f), 10);
		
		//金币
		GenerateGold(new Vector2(-5f,-1f),5,1);
		GenerateGold(new Vector2(4f,-3f),1,2);
		GenerateGold(new Vector2(2f,-6f),1,3);
		GenerateGold(new Vector2(-5f,-6f),1,4);
		GenerateGold(new Vector2(6f,-9f),1,3);
		GenerateGold(new Vector2(1f,-12f),1,5);
		// The 8 passed here is the largest value in any gold call across these seven levels.
		GenerateGold(new Vector2(-2f,-15f),1,8);

		//装饰
		GenerateZhuangShi(new Vector2(2f,0f),1);
		GenerateZhuangShi(new Vector2(-6.5f,-4f),6);
		GenerateZhuangShi(new Vector2(6.2f,1.8f),7);
		GenerateZhuangShi(new Vector2(-3.5f,-9f),1);
		GenerateZhuangShi(new Vector2(6.3f,-6.6f),14);
		
		GenerateDoorStartAndEnd (new Vector2(0f,0f),new Vector2(-5f,-15f));
		GenerateHero (new Vector2(0f,0f),true);

		// Worked value: -8.5 = -15 + 6.5.
		CameraStopFollowValue = -8.5f;
	}

	//第 42 关
	public void InitLevel042(){
		GenerateWallBG (new Vector2 (-14f, 7.5f), 13, 10);
		GenerateWallSide (new Vector2 (-10f, 7.5f), 1, 10);
		
		GenerateFloorNormal (new Vector2 (-8f, 3f), 17);
		// Both top traps pass 90f and sit on the y 3 floor row, at x 5 and x 7. The first one
		// passes 0f as its last argument.
		GenerateFire02Trap (new Vector2 (5f, 3f), 90f, 4f, 0f);
		GenerateFire02Trap(new Vector2(7f,3f),90f,2f,2f);
		
		GenerateFloorNormal (new Vector2 (-8f, 0f), 11);
		
		GenerateFloorNormal (new Vector2 (-8f, -3f), 13);
		// The sawtooth's points run from x -7 to x 4 on the y -3 row. The box at x -3, passed 5,
		// lies inside that span.
		GenerateSawtooth (new Vector2 (-8f, -3f), 10, new Vector2 (-7f, -3f), new Vector2(4f,-3f), 1f,1);
		GenerateBox(new Vector2(-3f,-3f),5,true,false);
		
		// Three fragile floors share start x -8 and count 15 at y -6, -9 and -12. Edge trap pairs
		// sit at y -7.5 and -10.5, between them. Gold sits on each of these rows at x -3, 0 and 3.
		GenerateFloorFragile (new Vector2 (-8f, -6f), 15);
		GenerateFire02Trap (new Vector2 (-7.5f, -7.5f),180f, 3f, 3f);
		GenerateFire02Trap(new Vector2(7.5f,-7.5f),0f,3f,3f);
		
		GenerateFloorFragile (new Vector2 (-8f, -9f), 15);
		GenerateFire02Trap (new Vector2 (-7.5f, -10.5f),180f, 3f, 3f);
		GenerateFire02Trap(new Vector2(7.5f,-10.5f),0f,3f,3f);
		
		GenerateFloorFragile (new Vector2 (-8f, -12f), 15);
		// The bottom sawtooth passes 15 like the fragile floors above. Its points run right to
		// left, from x 7 to x -7, on the y -15 ground row.
		GenerateSawtooth (new Vector2 (-8f, -15f), 15, new Vector2(7f,-15f), new Vector2(-7f,-15f), 2f, 1);

		GenerateFloorGround (new Vector2 (-14f, -15f), 10);
		
		//金币
		GenerateGold(new Vector2(-3f,-6f),1,3);
		GenerateGold(new Vector2(0f,-9f),1,3);
		GenerateGold(new Vector2(3f,-12f),1,3);

		//装饰
		GenerateZhuangShi(new Vector2(3f,3f),1);
		GenerateZhuangShi(new Vector2(-7.3f,-3.7f),3);
		GenerateZhuangShi(new Vector2(5.5f,-2.5f),11);
		GenerateZhuangShi(new Vector2(7f,-2.5f),11);

		// The end door at (0,-15) is on the ground row, and the start door shares the hero's point
		// (-3,0).
		GenerateDoorStartAndEnd (new Vector2(-3f,0f),new Vector2(0f,-15f));
		GenerateHero (new Vector2(-3f,0f),true);
		
		// Same value as level 41, because both ground rows are at y -15: -15 + 6.5 = -8.5.
		CameraStopFollowValue = -8.5f;
	}
}
