/*
 * Builds levels 29 to 35 by hand; each InitLevelNNN calls the class's shared Generate helpers with
 * fixed world coordinates and ends by setting the shared CameraStopFollowValue field. Every method
 * follows the same order: background and side wall from fixed corners, then floors and hazards row
 * by row, then gold, then ZhuangShi pieces, then the start/end doors, then the hero, and finally
 * the camera value. Floor rows sit 3 units apart, going down from y = 0 (or y = 3 in level 34).
 * The hero's position always equals the first argument of GenerateDoorStartAndEnd, so the two must
 * be changed together.
 */
using UnityEngine;

public partial class LevelGenerate : MonoBehaviour
{
	/// <summary>
	/// Level 29 has two top floors with a gap between them, three GenerateFloorMove rows below, and
	/// a ground row at y = -12.
	/// </summary>
	public void InitLevel029()
	{
		// Each level passes the same corners (-14, 7.5) and (-10, 7.5) to these two calls, and
		// gives both calls the same last argument (8 here; 10 in level 30; 15 from level 31 on).
		GenerateWallBG(new Vector2(-14f, 7.5f), 13, 8);
		GenerateWallSide(new Vector2(-10f, 7.5f), 1, 8);
		GenerateFloorNormal(new Vector2(-8f, 0), 5);
		GenerateFloorNormal(new Vector2(1f, 0), 8);
		// In this level each pair of Vector2 arguments shares a y value and differs only in x. The
		// first row lists -6 first and the other two list 6 first. Each row passes a different
		// float.
		GenerateFloorMove(new Vector2(-6f, -3), new Vector2(6f, -3), 1.5f);
		GenerateFloorMove(new Vector2(6f, -6), new Vector2(-6f, -6), 1f);
		GenerateFloorMove(new Vector2(6f, -9), new Vector2(-6f, -9), 2.5f);
		// The ground always starts at x = -14 with count 10. Its y is the lowest row used in the
		// level.
		GenerateFloorGround(new Vector2(-14f, -12f), 10);

		// The second position (-4, -12) lies on the ground row set just above.
		GenerateDoorTransfer(new Vector2(2f, 0f), new Vector2(-4, -12));

		GenerateGold(new Vector2(-7f, -3f), 1, 2);
		GenerateGold(new Vector2(0f, -3f), 1, 2);
		GenerateGold(new Vector2(-3f, -3f), 5, 1);
		GenerateGold(new Vector2(5f, -3f), 1, 3);
		GenerateGold(new Vector2(4f, -6f), 1, 3);
		GenerateGold(new Vector2(-2f, -9f), 4, 1);
		GenerateGold(new Vector2(3f, -9f), 1, 3);

		// The spike row at y = -12 shares the ground row's height.
		GenerateSpikeTrap(new Vector2(0f, -12f), 9);
		GenerateZhuangShi(new Vector2(-4.7f, 0), 1);
		GenerateZhuangShi(new Vector2(6.7f, 0), 2);

		// The start door and the hero use the same point (-6, 0).
		GenerateDoorStartAndEnd(new Vector2(-6f, 0f), new Vector2(6f, 0));
		GenerateHero(new Vector2(-6f, 0), true);
		// In every level here this equals the ground row's y plus 6.5. Here that is -12 + 6.5 =
		// -5.5. It must be updated whenever the ground row moves.
		CameraStopFollowValue = -5.5f;
	}

	/// <summary>
	/// Level 30 has paired floors at x = -8 and x = 2.73 on rows y = 0 to -9, with one
	/// GenerateFloorMove call in the gap between them.
	/// </summary>
	public void InitLevel030()
	{
		GenerateWallBG(new Vector2(-14f, 7.5f), 13, 10);
		GenerateWallSide(new Vector2(-10f, 7.5f), 1, 10);
		GenerateFloorNormal(new Vector2(-8, 0), 7);
		GenerateFloorNormal(new Vector2(2.73f, 0), 7);
		// Unlike level 29, both positions share x = 0.38 and differ only in y, from -12 (the
		// ground row) to 0 (the top row).
		GenerateFloorMove(new Vector2(0.38f, -12), new Vector2(0.38f, 0), 1f);
		GenerateFloorNormal(new Vector2(-8, -3), 7);
		GenerateFloorNormal(new Vector2(2.73f, -3), 7);
		GenerateFloorNormal(new Vector2(-8, -6), 7);
		GenerateFloorNormal(new Vector2(2.73f, -6), 7);
		GenerateFloorNormal(new Vector2(-8, -9), 7);
		GenerateFloorNormal(new Vector2(2.73f, -9), 7);
        // A 12-wide spike row on the ground row, placed before the ground itself.
        GenerateSpikeTrap(new Vector2(-8, -12), 12);
		GenerateFloorGround(new Vector2(-14f, -12f), 10);

		GenerateGold(new Vector2(-5f, -3), 1, 3);
		GenerateGold(new Vector2(5f, -3), 1, 3);
		GenerateGold(new Vector2(0f, 0), 10, 1);
		GenerateGold(new Vector2(-5f, -6), 1, 2);
		GenerateBox(new Vector2(-2f, -6), 1, true, false);
		// The position matches the start of the right-hand floor at y = -6.
		GenerateFire01Trap(new Vector2(2.73f, -6), 1, 0, 3);
		GenerateGold(new Vector2(5f, -6), 1, 2);
		// Both ends lie on row y = -9, one on each side of the gap.
		GenerateDoorTransfer(new Vector2(5f, -9), new Vector2(-3, -9));


		GenerateZhuangShi(new Vector2(0, 1.8f), 10);
		GenerateZhuangShi(new Vector2(-2.8f, 0), 1);
		GenerateZhuangShi(new Vector2(7.3f, -3.8f), 4);
		GenerateZhuangShi(new Vector2(3.3f, -9), 2);

		GenerateDoorStartAndEnd(new Vector2(-6f, 0f), new Vector2(6f, 0));
		GenerateHero(new Vector2(-6f, 0), true);
		CameraStopFollowValue = -5.5f;
	}

	/// <summary>
	/// Level 31 is a tall level with rows down to y = -27 and ground at y = -30. It is the first
	/// level here to use GenerateSawtooth and GenerateTutorial.
	/// </summary>
	public void InitLevel031()
	{
		GenerateWallBG(new Vector2(-14f, 7.5f), 13, 15);
		GenerateWallSide(new Vector2(-10f, 7.5f), 1, 15);
		GenerateFloorNormal(new Vector2(-8, 0), 13);
		// The string is passed as a literal key. Level 33 uses the same pattern with a different
		// key.
		GenerateTutorial(new Vector2(4f, 0f),"tutorial_sawtooth");
		GenerateFire01Trap(new Vector2(-4f, 0), 1, 0, 3);
		GenerateFloorNormal(new Vector2(-8, -3), 8);
		// In each sawtooth call the first Vector2 equals the third, and the fourth lies to the
		// right on the same y. The last two arguments are a float and an int (here 2f and 1).
		GenerateSawtooth(new Vector2(-8, -3), 5, new Vector2(-8, -3), new Vector2(-3, -3), 2f, 1);
		GenerateFloorNormal(new Vector2(3, -3), 6);
		GenerateFloorNormal(new Vector2(-8, -6), 13);
		GenerateSawtooth(new Vector2(-7, -6), 5, new Vector2(-7, -6), new Vector2(-2, -6), 1f, 1);
		GenerateFloorNormal(new Vector2(-5, -9), 14);
		GenerateFire01Trap(new Vector2(2, -9), 1, 0, 3);
		GenerateFloorNormal(new Vector2(-8, -12), 13);
		GenerateBox(new Vector2(-4, -12), 1, true, false);
		GenerateSawtooth(new Vector2(-2, -12), 5, new Vector2(-2, -12), new Vector2(3, -12), 1.5f, 2);
		GenerateFloorNormal(new Vector2(-5, -15), 3);
		// Fragile and normal floors alternate along row y = -15.
		GenerateFloorFragile(new Vector2(-2, -15), 3);
		GenerateFloorNormal(new Vector2(1, -15), 4);
		GenerateFloorFragile(new Vector2(5, -15), 4);
		GenerateFloorNormal(new Vector2(-8, -18), 13);
		GenerateEjection(new Vector2(-3, -18), true);
		GenerateFloorNormal(new Vector2(-3, -21), 12);
		GenerateMonster(new Vector2(4, -21), 0);
		GenerateFloorNormal(new Vector2(-5, -24), 10);
		GenerateBox(new Vector2(-5, -24), 1, false, false);
		GenerateFloorNormal(new Vector2(4, -27), 5);
		GenerateFire01Trap(new Vector2(4, -27), 1, 0, 3);
		GenerateEjection(new Vector2(1, -30), true);
		// The ground moves down to y = -30, so CameraStopFollowValue becomes -30 + 6.5 = -23.5.
		GenerateFloorGround(new Vector2(-14f, -30f), 10);

		GenerateGold(new Vector2(-7, 0), 1, 2);
		GenerateGold(new Vector2(4, -3), 1, 3);
		GenerateGold(new Vector2(-4, -6), 1, 2);
		GenerateGold(new Vector2(-3, -9), 1, 5);
		GenerateGold(new Vector2(5, -9), 1, 2);
		GenerateGold(new Vector2(0, -12), 1, 2);
		GenerateGold(new Vector2(2, -15), 1, 2);
		GenerateGold(new Vector2(5, -16), 2, 1);
		GenerateGold(new Vector2(-7, -18), 1, 3);
		GenerateGold(new Vector2(0, -18), 1, 3);
		GenerateGold(new Vector2(0, -21), 1, 2);
		GenerateGold(new Vector2(-1, -24), 1, 2);
		GenerateGold(new Vector2(6, -27), 1, 2);
		GenerateGold(new Vector2(-5, -30), 1, 3);

		GenerateZhuangShi(new Vector2(3f, 0), 1);
		GenerateZhuangShi(new Vector2(-2.8f, -3.6f), 14);
		GenerateZhuangShi(new Vector2(6.5f, -5.8f), 7);
		GenerateZhuangShi(new Vector2(-1.9f, -12.7f), 15);
		GenerateZhuangShi(new Vector2(-3.2f, -18), 2);
		GenerateZhuangShi(new Vector2(-5f, -26), 12);
		GenerateZhuangShi(new Vector2(-3.5f, -26), 12);
		GenerateZhuangShi(new Vector2(-2f, -26), 12);

		// The end door (6, -30) sits on the ground row.
		GenerateDoorStartAndEnd(new Vector2(0f, 0f), new Vector2(6f, -30));
		GenerateHero(new Vector2(0f, 0), true);
		CameraStopFollowValue = -23.5f;
	}

	/// <summary>
	/// Level 32 uses the same wall size and the same ground depth as level 31. The start door and
	/// the hero are at (0, 0).
	/// </summary>
	public void InitLevel032()
	{
		GenerateWallBG(new Vector2(-14f, 7.5f), 13, 15);
		GenerateWallSide(new Vector2(-10f, 7.5f), 1, 15);
		GenerateFloorNormal(new Vector2(-5, 0), 11);
		// Fragile pieces at x = -7.3 and x = 6.1 sit on each side of the normal floor at x = -5 on
		// row -3. The same 6.1 offset comes back on row -9.
		GenerateFloorFragile(new Vector2(-7.3f, -3), 2);
		GenerateFloorNormal(new Vector2(-5, -3), 11);
		GenerateFloorFragile(new Vector2(6.1f, -3), 2);
		// The int arguments differ from the other sawtooth calls: count 7, float 1 and last int 2.
		GenerateSawtooth(new Vector2(-4, -3), 7, new Vector2(-4, -3), new Vector2(4, -3), 1, 2);
		GenerateFloorNormal(new Vector2(-8, -6), 5);
		GenerateFloorNormal(new Vector2(4, -6), 5);
		GenerateFloorNormal(new Vector2(-5, -9), 11);
		GenerateFloorFragile(new Vector2(6.1f, -9), 2);
		GenerateEjection(new Vector2(0, -9), false);
		GenerateFloorNormal(new Vector2(-8, -12), 4);
		GenerateBox(new Vector2(-5, -12), 1, true, false);
		GenerateFloorNormal(new Vector2(-2, -12), 13);
		GenerateMonster(new Vector2(2, -12), 0);
		GenerateFloorNormal(new Vector2(-5, -15), 14);
		GenerateSawtooth(new Vector2(-4, -15), 9, new Vector2(-4, -15), new Vector2(6, -15), 2f, 1);
		GenerateFloorNormal(new Vector2(1, -18), 3);
		GenerateFloorNormal(new Vector2(-8, -21), 6);
		GenerateEjection(new Vector2(-3, -21), true);
		GenerateFloorNormal(new Vector2(1, -21), 8);
		GenerateFloorNormal(new Vector2(-8, -24), 6);
		GenerateFire01Trap(new Vector2(-3, -24), 1, 0, 3);
		GenerateFloorNormal(new Vector2(1, -24), 8);
		// Both positions share x = -1 and run from row -24 to row -27.
		GenerateFloorMove(new Vector2(-1, -24), new Vector2(-1, -27), 1);
		GenerateBox(new Vector2(6, -24), 1, false, false);
		GenerateFloorNormal(new Vector2(1, -27), 8);
		GenerateBox(new Vector2(6, -27), 1, true, false);
		// The ground row is y = -30 again, so the camera value is also -23.5.
		GenerateFloorGround(new Vector2(-14f, -30f), 10);

		GenerateGold(new Vector2(-2, -3), 1, 5);
		GenerateGold(new Vector2(-6, -6), 1, 3);
		GenerateGold(new Vector2(6, -6), 1, 3);
		GenerateGold(new Vector2(-6, -10), 2, 1);
		GenerateGold(new Vector2(6, -9), 1, 2);
		GenerateGold(new Vector2(0, -15), 1, 4);
		GenerateGold(new Vector2(-6, -14), 3, 1);
		GenerateGold(new Vector2(2, -21), 1, 3);
		GenerateGold(new Vector2(-6, -24), 1, 3);
		GenerateGold(new Vector2(4, -30), 1, 3);

		GenerateZhuangShi(new Vector2(-4f, 0), 1);
		GenerateZhuangShi(new Vector2(-1.5f, -6), 15);
		GenerateZhuangShi(new Vector2(4.2f, -9), 2);
		GenerateZhuangShi(new Vector2(-4f, -15.6f), 14);
		GenerateZhuangShi(new Vector2(-3f, -15.6f), 14);
		GenerateZhuangShi(new Vector2(-6, -19), 7);
		GenerateZhuangShi(new Vector2(1.7f, -27), 1);

		GenerateDoorStartAndEnd(new Vector2(0, 0), new Vector2(-5, -30));
		GenerateHero(new Vector2(0, 0), true);
		CameraStopFollowValue = -23.5f;
	}

	/// <summary>
	/// Level 33 brings in GenerateFire02Trap and GenerateMechanism01. Its ground row is y = -24 and
	/// its end door is higher, at (-6, -21).
	/// </summary>
	public void InitLevel033()
	{
		GenerateWallBG(new Vector2(-14f, 7.5f), 13, 15);
		GenerateWallSide(new Vector2(-10f, 7.5f), 1, 15);
		GenerateFloorNormal(new Vector2(1, 0), 8);
		GenerateTutorial(new Vector2(1f, 0f),"tutorial_fire02");
		GenerateFloorNormal(new Vector2(-3, -3), 12);
		// The Fire02 calls use x = 7.3 and y about 1.4 above a floor row (-1.63 for row -3, -10.6
		// for row -12, -13.6 for row -15). Only the last argument varies (3, 3, 1).
		GenerateFire02Trap(new Vector2(7.3f, -1.63f), 0, 3, 3);
		GenerateFloorNormal(new Vector2(-8, -6), 14);
		// The two Fire01 calls on row -6 differ only in their third argument, 0 here and 1 in the
		// next call.
		GenerateFire01Trap(new Vector2(-3, -6), 1, 0, 3);
		GenerateFire01Trap(new Vector2(5, -6), 1, 1, 3);
		GenerateFloorNormal(new Vector2(5, -9), 4);
		GenerateFloorNormal(new Vector2(-8, -12), 13);
		GenerateFire02Trap(new Vector2(7.3f, -10.6f), 0, 3, 3);
		GenerateEjection(new Vector2(-4, -12), true);
		GenerateFloorNormal(new Vector2(-5, -15), 14);
		GenerateFire02Trap(new Vector2(7.3f, -13.6f), 0, 3, 1);
		GenerateFloorNormal(new Vector2(-8, -18), 6);
		GenerateFloorNormal(new Vector2(-8, -21), 6);
		// The second and third positions share y = -21, the same row as the floor at (-8, -21).
		GenerateMechanism01(new Vector2(-6, -24), new Vector2(-5, -21), new Vector2(-1, -21), 1);
		GenerateFloorNormal(new Vector2(1, -21), 2);
		GenerateEjection(new Vector2(6, -24), false);
		GenerateSawtooth(new Vector2(-4, -24), 7, new Vector2(-4, -24), new Vector2(4, -24), 2f, 2);

		// -24 + 6.5 gives the camera value -17.5.
		GenerateFloorGround(new Vector2(-14f, -24f), 10);
		GenerateGold(new Vector2(0, -6), 1, 3);
		GenerateGold(new Vector2(6, -9), 1, 2);
		GenerateGold(new Vector2(-2, -12), 1, 5);
		GenerateGold(new Vector2(-1, -15), 1, 3);
		GenerateGold(new Vector2(-6, -18), 1, 2);
		GenerateGold(new Vector2(0, -22), 2, 1);
		GenerateGold(new Vector2(1, -24), 1, 3);

		GenerateZhuangShi(new Vector2(1.7f, 0), 1);
		GenerateZhuangShi(new Vector2(-6, 0), 9);
		GenerateZhuangShi(new Vector2(-4.9f, 0), 14);
		GenerateZhuangShi(new Vector2(-5f, -6), 1);
		GenerateZhuangShi(new Vector2(0f, -8.6f), 5);
		GenerateZhuangShi(new Vector2(-4.7f, -15.8f), 13);
		GenerateZhuangShi(new Vector2(1.5f, -21.5f), 15);
		GenerateZhuangShi(new Vector2(5.2f, -20), 7);
		GenerateDoorStartAndEnd(new Vector2(3f, 0), new Vector2(-6, -21));
		// Level 33 passes false as the last argument, like level 35; the other levels here pass
		// true.
		GenerateHero(new Vector2(3f, 0), false);
		CameraStopFollowValue = -17.5f;
	}

	/// <summary>
	/// Level 34 starts one row higher, with a floor at y = 3. The hero starts at (0, -3), and the
	/// ground row is y = -27.
	/// </summary>
	public void InitLevel034()
	{
		GenerateWallBG(new Vector2(-14f, 7.5f), 13, 15);
		GenerateWallSide(new Vector2(-10f, 7.5f), 1, 15);
		// This is the only row above y = 0 in this file, so the topmost floor is not the starting
		// row here.
		GenerateFloorNormal(new Vector2(-3, 3f), 8);
		GenerateFire01Trap(new Vector2(4, 3), 1, 0, 3);
		GenerateFloorNormal(new Vector2(-8, 0), 3);
		GenerateEjection(new Vector2(-7, 0), true);
		GenerateFloorFragile(new Vector2(-4.8f, 0), 4);
		GenerateFloorNormal(new Vector2(0, 0), 5);
		GenerateFloorNormal(new Vector2(-3, -3), 8);
		// The two positions share x = 6 and link row -3 to row 0.
		GenerateFloorMove(new Vector2(6, -3), new Vector2(6, 0), 1f);
		GenerateFloorNormal(new Vector2(-8, -6), 13);
		GenerateSawtooth(new Vector2(-7, -6), 7, new Vector2(-7, -6), new Vector2(1, -6), 2f, 2);
		GenerateBox(new Vector2(4, -6), 1, false, false);
		GenerateFloorNormal(new Vector2(-3, -9), 14);
		GenerateMonster(new Vector2(0, -9), 0);
		GenerateFloorNormal(new Vector2(-5, -12), 9);
		GenerateDoorTransfer(new Vector2(0, -12), new Vector2(2, -15));
		GenerateFloorNormal(new Vector2(-8, -15), 14);
		// This repeats the y = -10.6 used in level 33, which puts it about 1.4 above row -12 even
		// though it is listed among the row -15 calls. It passes 1.5f as its last argument.
		GenerateFire02Trap(new Vector2(7.3f, -10.6f), 0, 3, 1.5f);
		GenerateFloorNormal(new Vector2(-8, -18), 9);
		GenerateSawtooth(new Vector2(-7, -18), 6, new Vector2(-7, -18), new Vector2(0, -18), 2f, 1);
		GenerateFloorFragile(new Vector2(1.1f, -18), 2);
		GenerateFloorNormal(new Vector2(3.5f, -18), 6);
		GenerateFloorNormal(new Vector2(-8, -21), 12);
		GenerateFloorNormal(new Vector2(-3, -24), 7);
		GenerateEjection(new Vector2(-7, -27), true);
		// Its third and last arguments (2, 0) differ from every other Fire02 call.
		GenerateFire02Trap(new Vector2(7.3f, -25.6f), 0, 2, 0);
		GenerateFloorGround(new Vector2(-14f, -27f), 10);

		GenerateGold(new Vector2(-1, 3), 1, 3);
		GenerateGold(new Vector2(5, 3), 2, 1);
		GenerateGold(new Vector2(-3, -3), 1, 2);
		GenerateGold(new Vector2(-5, -6), 1, 3);
		GenerateGold(new Vector2(1, -9), 1, 2);
		GenerateGold(new Vector2(-4, -12), 1, 3);
		GenerateGold(new Vector2(-3, -15), 1, 3);
		GenerateGold(new Vector2(4, -15), 1, 2);
		GenerateGold(new Vector2(-4, -18), 1, 2);
		GenerateGold(new Vector2(-6, -21), 1, 2);
		GenerateGold(new Vector2(-2, -27), 1, 7);

		GenerateZhuangShi(new Vector2(3f, -3), 1);
		GenerateZhuangShi(new Vector2(-5f, -6.7f), 15);
		GenerateZhuangShi(new Vector2(-6.3f, -8.1f), 11);
		GenerateZhuangShi(new Vector2(-4.3f, -11.9f), 2);
		GenerateZhuangShi(new Vector2(3.5f, -16.3f), 6);
		GenerateZhuangShi(new Vector2(-6f, -21), 1);
		GenerateZhuangShi(new Vector2(5.6f, -22), 7);

		// The end door (0, -24) lies on the floor row at y = -24. The camera value is -27 + 6.5 =
		// -20.5.
		GenerateDoorStartAndEnd(new Vector2(0, -3), new Vector2(0, -24));
		GenerateHero(new Vector2(0, -3), true);
		CameraStopFollowValue = -20.5f;
	}

	/// <summary>
	/// Level 35 is the deepest level here, with ground at y = -33. Its rows are laid out nearly
	/// mirrored around x = 0.
	/// </summary>
	public void InitLevel035()
	{
		GenerateWallBG(new Vector2(-14f, 7.5f), 13, 15);
		GenerateWallSide(new Vector2(-10f, 7.5f), 1, 15);

		GenerateFloorNormal(new Vector2(-2, 0f), 5);
		GenerateFloorNormal(new Vector2(-4, -3), 3);
		GenerateFloorNormal(new Vector2(2, -3), 3);
		GenerateFloorNormal(new Vector2(-8, -6), 5);
		GenerateFloorNormal(new Vector2(-1, -6), 3);
		GenerateFloorNormal(new Vector2(4, -6), 5);
		GenerateFloorNormal(new Vector2(-4, -9), 4);
		// Two single spike pieces on row -9; the second shares its position (1, -9) with the start
		// of the floor placed just before it.
		GenerateSpikeTrap(new Vector2(-1, -9), 1);
		GenerateFloorNormal(new Vector2(1, -9), 4);
		GenerateSpikeTrap(new Vector2(1, -9), 1);
		GenerateFloorNormal(new Vector2(-4, -15), 9);
		GenerateFloorNormal(new Vector2(-8, -18), 4);
		GenerateFloorNormal(new Vector2(-1, -18), 10);
		GenerateFloorNormal(new Vector2(-2, -21), 7);
		GenerateFloorNormal(new Vector2(-8, -24), 7);
		GenerateFloorNormal(new Vector2(2, -24), 7);
		GenerateFire01Trap(new Vector2(2, -24), 1, 0, 3);
		GenerateMonster(new Vector2(-6, -24), 0);
		GenerateFloorNormal(new Vector2(-4, -27), 9);
		// This is the only sawtooth call whose first Vector2 (-3.9, -27) is not equal to its third
		// (-4, -27).
		GenerateSawtooth(new Vector2(-3.9f, -27), 7, new Vector2(-4, -27), new Vector2(4, -27), 2f, 1);
		GenerateFloorFragile(new Vector2(-8.5f, -30), 3);
		GenerateFloorNormal(new Vector2(-5, -30), 3);
		GenerateFloorNormal(new Vector2(3, -30), 3);
		GenerateFloorFragile(new Vector2(6.1f, -30), 3);
		// Two ejection calls mirrored at x = -1 and x = 1 on the ground row, with opposite bool
		// arguments.
		GenerateEjection(new Vector2(-1, -33), true);
		GenerateEjection(new Vector2(1, -33), false);
		GenerateFloorGround(new Vector2(-14f, -33f), 10);

		GenerateGold(new Vector2(-1, -18), 1, 11);
		GenerateGold(new Vector2(-2, -18), 3, 1);
		GenerateGold(new Vector2(-2, -21), 1, 10);
		GenerateGold(new Vector2(5, -22), 2, 1);
		GenerateGold(new Vector2(5, -24), 1, 3);
		GenerateGold(new Vector2(-6, -30), 1, 3);
		GenerateGold(new Vector2(6, -30), 1, 3);
		GenerateGold(new Vector2(6, -33), 1, 3);

		GenerateZhuangShi(new Vector2(0, 0), 1);
		GenerateZhuangShi(new Vector2(-5.8f, -4.2f), 6);
		GenerateZhuangShi(new Vector2(7.1f, -6.8f), 3);
		GenerateZhuangShi(new Vector2(-5f, -6), 1);
		// Six pieces with the same id, spaced 1.5 apart along y = -11, from x = -4 to x = 3.5.
		GenerateZhuangShi(new Vector2(-4, -11), 11);
		GenerateZhuangShi(new Vector2(-2.5f, -11), 11);
		GenerateZhuangShi(new Vector2(-1, -11), 11);
		GenerateZhuangShi(new Vector2(0.5f, -11), 11);
		GenerateZhuangShi(new Vector2(2, -11), 11);
		GenerateZhuangShi(new Vector2(3.5f, -11), 11);
		GenerateZhuangShi(new Vector2(-3.3f, -15), 2);
		GenerateZhuangShi(new Vector2(-5f, -21), 15);
		GenerateZhuangShi(new Vector2(0, -30), 5);
		
		GenerateDoorStartAndEnd(new Vector2(0, 0), new Vector2(-6, -33));
		// The hero starts at (0, 0), the same point as the start door.
		GenerateHero(new Vector2(0, 0), false);
		// -33 + 6.5 = -26.5, keeping the same ground-plus-6.5 rule as the other levels.
		CameraStopFollowValue = -26.5f;
	}
}
