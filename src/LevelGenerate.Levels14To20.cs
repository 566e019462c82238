/*
 * Builds levels 14 through 20 for the partial LevelGenerate MonoBehaviour, with one public
 * InitLevelNNN method per level. Each method only calls the class's Generate* helpers and then
 * assigns CameraStopFollowValue. They all follow the same order: a background wall and a side wall
 * sharing a height argument, floor rows from the top down on a y grid of 3 with traps, monsters,
 * boxes and other pieces placed on those rows, then gold, decorations, the start and end doors,
 * and the hero. The hero is always spawned at the start door's position, and CameraStopFollowValue
 * is always the y of the level's GenerateFloorGround row plus 6.5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public partial class LevelGenerate : MonoBehaviour {

	#region 关卡14
	/// <summary>
	/// Five floor rows at y 0, -3, -6, -9 and the ground at -12; the walls use height 10, the
	/// smallest in this file.
	/// </summary>
	public void InitLevel014(){
		// The last argument, 10, is repeated in the GenerateWallSide call below; every level here
		// passes the same value to both, so change them together.
		GenerateWallBG(new Vector2(-14,7.5f),13,10);
		GenerateWallSide(new Vector2(-10,7.5f),1,10);

		GenerateFloorNormal(new Vector2(-8,0),7);
		
		GenerateFloorNormal(new Vector2(-4,-3),13);
		GenerateMonster(new Vector2(0,-3),0);
		GenerateBox(new Vector2(-4f,-3),1,false,false);

		GenerateFloorNormal(new Vector2(-8,-6),13);
		GenerateBox(new Vector2(0,-6),1,true,false);
		GenerateMonster(new Vector2(-5,-6),0);
		GenerateFloorFragile(new Vector2(5.1f,-6),4);
		GenerateMonster(new Vector2(5,-6),0);

		GenerateFloorFragile(new Vector2(-8.3f,-9),4);
		GenerateFloorNormal(new Vector2(-3.6f,-9),14);
		// These two fire traps on row -9 differ only in x position and in the third argument, 0
		// here and 1 on the next line.
		GenerateFire01Trap(new Vector2(-3,-9),1,0,3);
		GenerateFire01Trap(new Vector2(3,-9),1,1,3);
		GenerateMonster(new Vector2(-6,-9),0);
		GenerateMonster(new Vector2(6,-9),0);

		GenerateBox(new Vector2(-2f,-12),5,true,false);
		GenerateFloorGround(new Vector2(-14,-12),10);

		GenerateGold(new Vector2(6f,-3),1,2);
		GenerateGold(new Vector2(-7,-6),1,3);
		GenerateGold(new Vector2(-1f,-9),1,3);

		GenerateZhuangShi(new Vector2(-2.8f,0),1);
		GenerateZhuangShi(new Vector2(4.6f,-1),9);
		GenerateZhuangShi(new Vector2(-6.8f,-7.1f),9);
		GenerateZhuangShi(new Vector2(3.7f,-6.8f),13);

		// The start position (-4,0) is passed again to GenerateHero on the next line; every level
		// keeps the two equal, so moving the start means editing both.
		GenerateDoorStartAndEnd(new Vector2(-4,0),new Vector2(6,-12));
		GenerateHero(new Vector2(-4,0),true);
		// Derived from the ground row at y -12: -12 + 6.5 = -5.5.
		CameraStopFollowValue = -5.5f;
	}
	#endregion

	#region 关卡15
	/// <summary>
	/// Has the tallest walls (15) and the lowest ground row (y -30) in this file, with two
	/// GenerateDoorTransfer pairs and ejections on several rows.
	/// </summary>
	public void InitLevel015 () {
		GenerateWallBG(new Vector2(-14,7.5f),13,15);
		GenerateWallSide(new Vector2(-10,7.5f),1,15);

		GenerateFloorNormal(new Vector2(-6,0),11);

		GenerateFloorNormal(new Vector2(-8,-3),4);
		GenerateFloorNormal(new Vector2(0,-3),6);

		GenerateFloorNormal(new Vector2(-1,-6),10);
		GenerateEjection(new Vector2(-1,-6),false);

		GenerateFloorNormal(new Vector2(-5,-9),11);
		// The two positions lie on adjacent rows: (2,-9) on this row and (0,-12) on the one below.
		GenerateDoorTransfer(new Vector2(2,-9), new Vector2(0,-12));

		GenerateFloorFragile(new Vector2(-8.5f,-12),3);
		GenerateFloorNormal(new Vector2(-5,-12),9);
		GenerateFire01Trap(new Vector2(-4,-12),1,0,3);
		GenerateFloorFragile(new Vector2(4,-12),5);
		
		GenerateFloorNormal(new Vector2(-8,-15),6);
		GenerateFloorNormal(new Vector2(1,-15),8);
		GenerateMonster(new Vector2(5,-15),0);

		GenerateFloorNormal(new Vector2(-3,-18),12);

		GenerateFloorNormal(new Vector2(-8,-21),15);
		GenerateEjection(new Vector2(-7,-21),true);

		// This second transfer pair spans two rows, from y -21 down to y -27.
		GenerateDoorTransfer(new Vector2(0,-21), new Vector2(1,-27));

		GenerateFloorNormal(new Vector2(-3,-24),7);
		GenerateFire01Trap(new Vector2(3,-24),1,0,3);

		GenerateFloorNormal(new Vector2(-3,-27),12);
		GenerateEjection(new Vector2(7,-27),false);

		// The ejection, the spike trap and the ground all share the bottom row at y -30.
		GenerateEjection(new Vector2(-7,-30),true);
		GenerateSpikeTrap(new Vector2(7,-30),1);
		GenerateFloorGround(new Vector2(-14,-30),10);


		GenerateGold(new Vector2(-7,-3),1,2);

		GenerateGold(new Vector2(1,-3),1,2);
		GenerateGold(new Vector2(1,-6),1,3);

		GenerateGold(new Vector2(4,-9),1,2);

		GenerateGold(new Vector2(3,-12),1,4);
		GenerateGold(new Vector2(-6,-15),1,2);
		GenerateGold(new Vector2(-2,-18),1,2);

		GenerateGold(new Vector2(-5,-21),1,2);
		GenerateGold(new Vector2(2,-21),1,3);

		GenerateGold(new Vector2(-1,-24),1,2);
		GenerateGold(new Vector2(-3,-27),1,3);
		GenerateGold(new Vector2(3,-27),1,3);

		GenerateGold(new Vector2(-3,-30),1,5);

		GenerateZhuangShi(new Vector2(6.1f,7.1f),10);
		GenerateZhuangShi(new Vector2(-5.1f,0.1f),1);

		GenerateZhuangShi(new Vector2(3.3f,0),2);
		GenerateZhuangShi(new Vector2(-7,-4),3);
		GenerateZhuangShi(new Vector2(-5.7f,-6.3f),11);

		GenerateZhuangShi(new Vector2(-0.8f,-6.8f),13);
		GenerateZhuangShi(new Vector2(1.5f,-14.9f),1);
		GenerateZhuangShi(new Vector2(-6.2f,-16.5f),5);

		GenerateZhuangShi(new Vector2(-2.3f,-24),2);
		GenerateZhuangShi(new Vector2(-6.5f,-25.7f),9);

		// The end door sits on row -18, not on the ground row at -30; this is the only level here
		// where the two differ.
		GenerateDoorStartAndEnd(new Vector2(-3,0),new Vector2(5,-18));
		GenerateHero(new Vector2(-3,0),true);
		// Still comes from the ground row, not the end door: -30 + 6.5 = -23.5.
		CameraStopFollowValue = -23.5f;
	}
	#endregion

	#region 关卡16
	/// <summary>
	/// The start is at the right (x 4) on row 0, and the end door is on the ground row at y -27.
	/// </summary>
	public void InitLevel016(){
		GenerateWallBG(new Vector2(-14,7.5f),13,12);
		GenerateWallSide(new Vector2(-10,7.5f),1,12);

		GenerateFloorNormal(new Vector2(2,0),7);

		GenerateFloorNormal(new Vector2(-8,-3),3);
		// The tutorial key "tutorial_mechanism01Floor" is placed on row -3, the same row as the
		// Mechanism01 created next.
		GenerateTutorial(new Vector2(-1f,-3),"tutorial_mechanism01Floor");
		// Mechanism01 takes three positions and a trailing 1. In every call in this file the
		// second and third positions share a y. Here all three are on row -3, at x 7, -4 and -7.
		GenerateMechanism01(new Vector2(7,-3),new Vector2(-4,-3),new Vector2(-7,-3),1);

		GenerateFloorNormal(new Vector2(-2,-3),11);


		GenerateFloorNormal(new Vector2(-5,-6),7);

		GenerateFloorNormal(new Vector2(-4,-9),13);
		GenerateFire01Trap(new Vector2(1,-9),1,0,3);
		GenerateEjection(new Vector2(5,-9),false);

		GenerateFloorNormal(new Vector2(-8,-12),7);
		GenerateFire01Trap(new Vector2(-2,-12),1,0,3);

		GenerateFloorNormal(new Vector2(-5,-15),11);
		GenerateFloorNormal(new Vector2(-8,-18),4);
		GenerateFloorNormal(new Vector2(-2,-18),11);
		// Pairs (-4,-15) with (3,-18), one row lower; both rows get their floors just above.
		GenerateDoorTransfer(new Vector2(-4,-15),new Vector2(3,-18));

		GenerateFloorNormal(new Vector2(-6,-21),4);
		GenerateFloorFragile(new Vector2(-1.9f,-21),9);

		GenerateFloorNormal(new Vector2(-8,-24),7);
		GenerateEjection(new Vector2(-2,-24),true);
		GenerateFire01Trap(new Vector2(-1,-27),1,0,3);
		GenerateFloorGround(new Vector2(-14,-27),10);


		GenerateGold(new Vector2(-7,-3),1,2);
		GenerateGold(new Vector2(4,-3),1,3);

		// This is off the 3-unit floor grid (y -7) and passes 3 then 1, where most gold calls pass
		// 1 then a count.
		GenerateGold(new Vector2(-6,-7),3,1);

		GenerateGold(new Vector2(0,-6),1,2);
		GenerateGold(new Vector2(-3,-9),1,3);
		GenerateGold(new Vector2(-4,-12),1,2);

		GenerateGold(new Vector2(2,-15),1,3);
		GenerateGold(new Vector2(-7,-18),1,2);
		GenerateGold(new Vector2(-1,-18),1,3);

		GenerateGold(new Vector2(3,-21),1,5);
		GenerateGold(new Vector2(-6,-24),1,3);


		GenerateZhuangShi(new Vector2(2.6f,0),1);
		GenerateZhuangShi(new Vector2(-3.8f,1.8f),7);
		GenerateZhuangShi(new Vector2(6.8f,-3),2);

		GenerateZhuangShi(new Vector2(3.3f,-5.5f),11);
		GenerateZhuangShi(new Vector2(4.8f,-5.5f),11);
		GenerateZhuangShi(new Vector2(6.4f,-5.5f),11);

		GenerateZhuangShi(new Vector2(5.8f,-11.6f),6);
		GenerateZhuangShi(new Vector2(-3.2f,-9),1);
		GenerateZhuangShi(new Vector2(-1.2f,-18),2);

		GenerateZhuangShi(new Vector2(4.2f,-23.7f),7);


		// Here the end door is on the ground row (y -27); the start (4,0) is reused for the hero
		// below.
		GenerateDoorStartAndEnd(new Vector2(4,0),new Vector2(-5,-27));
		GenerateHero(new Vector2(4,0),false);
		// -27 + 6.5 = -20.5, from the ground row.
		CameraStopFollowValue = -20.5f;
	}
	#endregion

	#region 关卡17
	/// <summary>
	/// Begins one row above the start door, with a floor and a spike trap at y 3; the start is at
	/// (4,0).
	/// </summary>
	public void InitLevel017(){
		GenerateWallBG(new Vector2(-14,7.5f),13,13);
		GenerateWallSide(new Vector2(-10,7.5f),1,13);

		GenerateFloorNormal(new Vector2(-1,3),10);
		GenerateSpikeTrap(new Vector2(7,3),1);

		GenerateFloorNormal(new Vector2(-5,0),3);
		GenerateFloorFragile(new Vector2(-1.9f,0),2);
		GenerateFloorNormal(new Vector2(0.4f,0),10);
		GenerateEjection(new Vector2(-5,0),true);

		GenerateFloorNormal(new Vector2(-8,-3),12);
		GenerateFire01Trap(new Vector2(-2,-3),1,0,3);

		GenerateFloorFragile(new Vector2(-7.8f,-6),4);
		GenerateFloorNormal(new Vector2(-3,-6),8);
		GenerateFire01Trap(new Vector2(2,-6),1,1,3);

		GenerateFloorNormal(new Vector2(-8,-9),13);
		GenerateEjection(new Vector2(-7,-9),true);
		// The three fire traps on rows -3, -6 and -9 pass 0, 1 and 2 as their third argument; the
		// other arguments match apart from position.
		GenerateFire01Trap(new Vector2(-3,-9),1,2,3);

		// The first position (2,-9) is on the same row as the GenerateWall at (4,-9) created next;
		// the other two share y -6, at x 6 and 10.
		GenerateMechanism01(new Vector2(2,-9),new Vector2(6,-6),new Vector2(10,-6),1);

		GenerateWall(new Vector2(4,-9));

		GenerateFloorNormal(new Vector2(2,-12),7);
		GenerateMonster(new Vector2(4,-12),0);

		GenerateFloorNormal(new Vector2(-8,-15),3);
		GenerateFloorNormal(new Vector2(-1,-15),10);
		GenerateEjection(new Vector2(-1,-15),false);
		// Links (5,-15) with (-6.5,-18), a fractional x on the next row down.
		GenerateDoorTransfer(new Vector2(5,-15), new Vector2(-6.5f,-18));

		GenerateFloorNormal(new Vector2(-8,-18),8);
		GenerateFire01Trap(new Vector2(-1,-18),1,0,3);

		GenerateFloorFragile(new Vector2(-8.5f,-21),3);
		GenerateFloorNormal(new Vector2(-5,-21),10);
		GenerateFloorFragile(new Vector2(5.1f,-21),4);

		GenerateFloorGround(new Vector2(-14,-24),10);

		GenerateGold(new Vector2(2f,3),1,4);
		GenerateGold(new Vector2(-6f,-3),1,2);
		GenerateGold(new Vector2(1f,-3),1,2);
		GenerateGold(new Vector2(-6f,-6),1,3);
		// This is at y -8, off the floor grid, with arguments 4 then 1.
		GenerateGold(new Vector2(5f,-8),4,1);
		GenerateGold(new Vector2(-7,-15),1,2);
		GenerateGold(new Vector2(2,-15),1,2);
		GenerateGold(new Vector2(-7.3f,-21),1,2);
		GenerateGold(new Vector2(-1,-21),1,2);
		GenerateGold(new Vector2(5,-21),1,3);


		GenerateZhuangShi(new Vector2(-0.25f,3),1);
		GenerateZhuangShi(new Vector2(7.4f,-0.8f),4);
		GenerateZhuangShi(new Vector2(5.8f,-2.6f),5);

		GenerateZhuangShi(new Vector2(2.6f,-12),2);
		GenerateZhuangShi(new Vector2(3,-17.7f),7);
		GenerateZhuangShi(new Vector2(-4.3f,-20.9f),1);

		GenerateDoorStartAndEnd(new Vector2(4,0),new Vector2(0,-24));
		GenerateHero(new Vector2(4,0),false);
		// -24 + 6.5 = -17.5, from the ground row at y -24.
		CameraStopFollowValue = -17.5f;
	}
	#endregion

	#region 关卡18
	public void InitLevel018(){
		GenerateWallBG(new Vector2(-14,7.5f),13,13);
		GenerateWallSide(new Vector2(-10,7.5f),1,13);

		GenerateFloorNormal(new Vector2(-5,3f),10);
		// The key "tutorial_floorMove" is placed at (1,0), the row where GenerateFloorMove adds a
		// piece just below.
		GenerateTutorial(new Vector2(1f,0),"tutorial_floorMove");

		GenerateFloorFragile(new Vector2(-8.5f,0),3);
		GenerateFloorNormal(new Vector2(-5,0),10);
		GenerateSpikeTrap(new Vector2(-5,0),1);

		// The two positions share x 6 and differ by one row (y 0 and 3). The FloorMove calls in
		// level 20 follow the same one-row pattern.
		GenerateFloorMove(new Vector2(6,0),new Vector2(6,3),1);

		GenerateFloorFragile(new Vector2(-8.7f,-3),4);
		GenerateFloorNormal(new Vector2(-4,-3),13);
		

		GenerateFloorNormal(new Vector2(-4,-6),8);
		GenerateMonster(new Vector2(-2,-6),0);


		GenerateFloorNormal(new Vector2(-8,-9),10);
		GenerateFloorFragile(new Vector2(2.1f,-9),4);
		GenerateFloorNormal(new Vector2(7,-9),2);
		GenerateEjection(new Vector2(7,-9),false);


		GenerateFloorNormal(new Vector2(-5,-12),14);
		GenerateBox(new Vector2(7,-12),1,true,false);

		GenerateFloorNormal(new Vector2(-8,-15),4);
		// The first position (7,-18) is a row below the other two, which share row -15 at x -3 and
		// -10.
		GenerateMechanism01(new Vector2(7,-18),new Vector2(-3,-15),new Vector2(-10,-15),1);
		GenerateFloorNormal(new Vector2(-1,-15),10);
		GenerateDoorTransfer(new Vector2(3,-15), new Vector2(0,-18));

		GenerateFloorNormal(new Vector2(-5,-18),14);
		GenerateFire01Trap(new Vector2(2,-18),1,0,3);

		GenerateFloorFragile(new Vector2(-8.5f,-21),3);
		GenerateFloorNormal(new Vector2(-5,-21),9);
		GenerateFire01Trap(new Vector2(3,-21),1,0,3);

		GenerateEjection(new Vector2(7,-24),false);
		GenerateFloorGround(new Vector2(-14,-24),10);



		GenerateGold(new Vector2(1f,3),1,3);
		GenerateGold(new Vector2(-7f,0),1,2);
		GenerateGold(new Vector2(-7f,-3),1,2);
		GenerateGold(new Vector2(0f,-3),1,5);
		GenerateGold(new Vector2(-3,-6),1,1);
		GenerateGold(new Vector2(0,-6),1,1);
		GenerateGold(new Vector2(3,-6),1,1);
		GenerateGold(new Vector2(-3,-21),1,4);
		GenerateGold(new Vector2(6,-15),1,2);
		GenerateGold(new Vector2(-3,-21),1,2);
		GenerateGold(new Vector2(-5,-24),1,2);
		GenerateGold(new Vector2(3,-24),1,2);


		GenerateZhuangShi(new Vector2(-4f,0),1);
		GenerateZhuangShi(new Vector2(6.7f,-5.4f),11);
		GenerateZhuangShi(new Vector2(0.7f,-9.9f),13);
		GenerateZhuangShi(new Vector2(-4.4f,-18),2);

		// The end door (0,-24) is on the ground row; the hero reuses the start (-3,0).
		GenerateDoorStartAndEnd(new Vector2(-3,0),new Vector2(0,-24));
		GenerateHero(new Vector2(-3,0),true);

		// -24 + 6.5 = -17.5, from the ground row.
		CameraStopFollowValue = -17.5f;
	}
	#endregion

	#region 关卡19
	public void InitLevel019(){
		GenerateWallBG(new Vector2(-14,7.5f),13,13);
		GenerateWallSide(new Vector2(-10,7.5f),1,13);

		GenerateFloorNormal(new Vector2(0,0),5);
		// Created before the row -3 floor below it. Its first position is (1,-3), and the other
		// two share y 0, at x 6 and 10.
		GenerateMechanism01(new Vector2(1,-3),new Vector2(6,0),new Vector2(10,0),1);

		GenerateEjection(new Vector2(-4,-3),true);
		GenerateFloorNormal(new Vector2(-8,-3),10);

		// Row -6 holds only this 13-wide fragile floor; no normal floor is placed on it.
		GenerateFloorFragile(new Vector2(-5,-6),13);

		GenerateFloorNormal(new Vector2(-8,-9),7);
		GenerateEjection(new Vector2(-2,-9),true);
		GenerateFloorNormal(new Vector2(3,-9),6);

		GenerateFloorNormal(new Vector2(-1,-12),10);
		GenerateFire01Trap(new Vector2(4,-12),1,0,3);

		GenerateFloorNormal(new Vector2(-3,-12),12);

		GenerateMonster(new Vector2(0,-15),0);
		GenerateFloorNormal(new Vector2(-6,-15),10);

		GenerateFloorFragile(new Vector2(-8.3f,-18),2);
		GenerateFloorNormal(new Vector2(-6,-18),2);
		GenerateFloorNormal(new Vector2(0,-18),9);
		GenerateEjection(new Vector2(7,-18),false);

		GenerateFloorNormal(new Vector2(-5,-21),9);
		GenerateEjection(new Vector2(-4,-21),true);
		GenerateBox(new Vector2(2,-21),1,true,false);

		GenerateFloorNormal(new Vector2(-8,-24),3);
		GenerateFloorNormal(new Vector2(0,-24),9);
		GenerateBox(new Vector2(0,-24),1,false,false);
		GenerateEjection(new Vector2(7,-24),false);
		GenerateFire01Trap(new Vector2(0,-27),1,0,3);
		GenerateFloorGround(new Vector2(-14,-27),10);


		GenerateGold(new Vector2(-2,-3),1,2);
		GenerateGold(new Vector2(-4,-6),1,2);
		GenerateGold(new Vector2(4,-6),1,2);
		GenerateGold(new Vector2(-6,-9),1,3);
		GenerateGold(new Vector2(4,-9),1,3);
		GenerateGold(new Vector2(6,-12),1,2);
		GenerateGold(new Vector2(-1,-15),1,5);
		GenerateGold(new Vector2(-7,-18),1,2);
		// This is at y -20, between rows -18 and -21, with arguments 4 then 1.
		GenerateGold(new Vector2(-7,-20),4,1);
		GenerateGold(new Vector2(2,-24),1,3);
		GenerateGold(new Vector2(-7,-27),1,2);

		GenerateZhuangShi(new Vector2(0.7f,0),1);
		GenerateZhuangShi(new Vector2(-5.1f,1.8f),7);
		GenerateZhuangShi(new Vector2(-6.8f,-5.2f),8);
		GenerateZhuangShi(new Vector2(-5.6f,-11.2f),8);
		GenerateZhuangShi(new Vector2(2.3f,-15),2);
		GenerateZhuangShi(new Vector2(-2.7f,-18),6);
		GenerateZhuangShi(new Vector2(6.1f,-20.2f),8);
		GenerateZhuangShi(new Vector2(0.6f,-23.9f),1);

		// The end door (4,-27) is on the ground row; the hero reuses the start (2,0).
		GenerateDoorStartAndEnd(new Vector2(2,0),new Vector2(4,-27));
		GenerateHero(new Vector2(2,0),false);

		// -27 + 6.5 = -20.5.
		CameraStopFollowValue = -20.5f;
	}
	#endregion

	#region 关卡20
	/// <summary>
	/// The only level here whose start is not on row 0: the start door and hero are at (1,-3).
	/// </summary>
	public void InitLevel020(){
		GenerateWallBG(new Vector2(-14,7.5f),13,14);
		GenerateWallSide(new Vector2(-10,7.5f),1,14);

		GenerateFloorNormal(new Vector2(-8,3),2);
		GenerateFloorNormal(new Vector2(-3,3),12);
		GenerateFire01Trap(new Vector2(4,3),1,0,3);
		// Links row 3 and row 0 at x -5, one row apart, like the second FloorMove at x 6 below.
		GenerateFloorMove(new Vector2(-5,3),new Vector2(-5,0),1);

		GenerateFloorNormal(new Vector2(-3,0),8);
		GenerateFloorNormal(new Vector2(-8,-3),13);
		// This wall shares row -3 with the 13-wide floor created just before it.
		GenerateWall(new Vector2(-3,-3));

		GenerateFloorMove(new Vector2(6,-3),new Vector2(6,0),1);
		GenerateEjection(new Vector2(-7,-3),true);

		GenerateFloorNormal(new Vector2(-8,-6),5);
		GenerateFloorNormal(new Vector2(3,-6),6);

		GenerateFloorNormal(new Vector2(0,-9),9);
		GenerateEjection(new Vector2(0,-9),false);
		// Passes 2 as the second argument, where every other GenerateSpikeTrap call in this file
		// passes 1.
		GenerateSpikeTrap(new Vector2(6,-9),2);

		GenerateFloorNormal(new Vector2(-4,-12),9);

		GenerateFloorNormal(new Vector2(-5,-15),9);
		GenerateSpikeTrap(new Vector2(-1,-15),1);

		GenerateFloorFragile(new Vector2(-8,-18),7);
		GenerateFloorNormal(new Vector2(0,-18),9);
		GenerateEjection(new Vector2(7,-18),false);

		GenerateFloorNormal(new Vector2(-5,-21),7);
		GenerateBox(new Vector2(1,-21),1,true,false);

		GenerateFloorNormal(new Vector2(-8,-24),6);
		GenerateFloorNormal(new Vector2(0,-24),4);
		// Passes 2 as the second argument, where the other GenerateFire01Trap calls here pass 1.
		// It sits on the ground row at y -27.
		GenerateFire01Trap(new Vector2(1,-27),2,0,3);
		GenerateEjection(new Vector2(7,-27),false);

		GenerateFloorGround(new Vector2(-14,-27),10);


		GenerateGold(new Vector2(-7,3),1,1);
		GenerateGold(new Vector2(-1,3),1,2);
		GenerateGold(new Vector2(6,3),1,2);
		GenerateGold(new Vector2(-1,0),1,3);
		GenerateGold(new Vector2(-6,-3),1,3);
		GenerateGold(new Vector2(-6,-6),1,2);
		GenerateGold(new Vector2(6,-6),1,2);
		GenerateGold(new Vector2(4,-9),1,2);
		GenerateGold(new Vector2(0,-12),1,5);
		GenerateGold(new Vector2(-4,-15),1,2);
		GenerateGold(new Vector2(1,-15),1,2);
		GenerateGold(new Vector2(-7,-18),1,2);
		GenerateGold(new Vector2(-6,-24),1,2);
		GenerateGold(new Vector2(1,-24),1,2);
		GenerateGold(new Vector2(5,-27),1,2);

		GenerateZhuangShi(new Vector2(3.2f,-2.9f),1);
		GenerateZhuangShi(new Vector2(-2.2f,3.01f),2);
		GenerateZhuangShi(new Vector2(-7,-6.8f),3);
		GenerateZhuangShi(new Vector2(0,-5.7f),10);
		GenerateZhuangShi(new Vector2(6.7f,-9.8f),13);
		GenerateZhuangShi(new Vector2(-6.3f,-13f),6);
		GenerateZhuangShi(new Vector2(-0.8f,-15),1);
		GenerateZhuangShi(new Vector2(3.7f,-20.3f),11);
		GenerateZhuangShi(new Vector2(0.3f,-21),1);

		// The end door (-5,-27) is on the ground row; the start (1,-3) is reused for the hero.
		GenerateDoorStartAndEnd(new Vector2(1,-3),new Vector2(-5,-27));
		GenerateHero(new Vector2(1,-3),true);

		// -27 + 6.5 = -20.5, from the ground row.
		CameraStopFollowValue = -20.5f;
	}
	#endregion

}
