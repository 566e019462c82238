/*
 * Lays out eight stages, InitLevel021 through InitLevel028, each as a fixed list of calls to
 * LevelGenerate's Generate helpers with hard-coded world positions; no method takes input or
 * returns a value. Every method follows the same pattern. It calls GenerateWallBG and
 * GenerateWallSide first with matching last arguments, then places floors, traps, gold,
 * GenerateZhuangShi pieces and a GenerateFloorGround row at x = -14. It ends with
 * GenerateDoorStartAndEnd, then GenerateHero at that call's first position, then an assignment to
 * the CameraStopFollowValue field. Static floors sit on rows three units apart (3, 0, -3, -6 and
 * so on), and traps, ejections and doors reuse those row heights.
 */
using UnityEngine;

public partial class LevelGenerate : MonoBehaviour
{
    /// <summary>
    /// Together with InitLevel022, this is the lowest layout in the file: rows run from y = 0 down
    /// to the ground at y = -30. The hero starts at (-4, 0) and the end point is (6, -27), so the
    /// path runs downward.
    /// </summary>
    public void InitLevel021()
    {
        // The last argument of these two calls is 15 in both; every level here keeps the
        // GenerateWallBG and GenerateWallSide values equal.
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 15);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 15);
        GenerateFloorNormal(new Vector2(-6f, 0f), 5);
        GenerateFloorNormal(new Vector2(-1f, -3f), 7);
        // This floor starts at x = 6.1 rather than a whole number, and the gold at (6.1, -3) uses
        // the same x, so moving one needs the other moved to keep them aligned.
        GenerateFloorFragile(new Vector2(6.1f, -3f), 4);
        GenerateEjection(new Vector2(-1f, -3f), true);
        GenerateEjection(new Vector2(2f, -3f), false);
        GenerateFloorNormal(new Vector2(-8f, -6f), 4);
        GenerateEjection(new Vector2(-5f, -6f), true);
        GenerateFloorNormal(new Vector2(2f, -6f), 7);
        GenerateFloorNormal(new Vector2(-8f, -9f), 6);
        GenerateFloorNormal(new Vector2(3f, -9f), 6);
        // Both ends of this transfer pair lie on row y = -9, one near each of the two floors built
        // just above (starting at x = -8 and x = 3).
        GenerateDoorTransfer(new Vector2(-6f, -9f), new Vector2(6f, -9f));
        GenerateFloorNormal(new Vector2(1f, -12f), 8);
        GenerateEjection(new Vector2(1f, -12f), false);
        GenerateFire01Trap(new Vector2(4f, -12f), 1, 0f, 3f);
        GenerateFloorNormal(new Vector2(-8f, -15f), 13);
        GenerateMonster(new Vector2(0f, -15f), 0);
        // The two positions differ only in y, spanning one row spacing (-18 to -21) at x = -6.
        GenerateFloorMove(new Vector2(-6f, -18f), new Vector2(-6f, -21f), 1f);
        GenerateFloorNormal(new Vector2(-4f, -18f), 6);
        GenerateFloorFragile(new Vector2(2.1f, -18f), 7);
        GenerateFloorNormal(new Vector2(-4f, -21f), 9);
        // The first position is on row -18 and the other two are on row -21, four units apart.
        GenerateMechanism01(new Vector2(-3f, -18f), new Vector2(6f, -21f), new Vector2(10f, -21f), 1f);
        GenerateFloorNormal(new Vector2(-2f, -24f), 8);
        GenerateFire01Trap(new Vector2(-2f, -24f), 1, 0f, 3f);
        GenerateFloorNormal(new Vector2(-5f, -27f), 4);
        GenerateFloorNormal(new Vector2(3f, -27f), 6);
        GenerateFire01Trap(new Vector2(-4f, -30f), 1, 0f, 3f);
        GenerateEjection(new Vector2(-1f, -30f), true);
        GenerateFloorGround(new Vector2(-14f, -30f), 10);
        // In every GenerateGold call in this file at least one of the two int arguments is 1, for
        // example (3, 1) here and (1, 2) further down.
        GenerateGold(new Vector2(-1f, -1f), 3, 1);
        GenerateGold(new Vector2(-7f, -2f), 5, 1);
        GenerateGold(new Vector2(6.1f, -3f), 1, 2);
        GenerateGold(new Vector2(3f, -6f), 1, 3);
        GenerateGold(new Vector2(3f, -9f), 1, 2);
        GenerateGold(new Vector2(6f, -12f), 1, 2);
        GenerateGold(new Vector2(-7f, -15f), 1, 2);
        GenerateGold(new Vector2(-2f, -15f), 1, 2);
        GenerateGold(new Vector2(3f, -15f), 1, 2);
        GenerateGold(new Vector2(-1f, -18f), 1, 2);
        GenerateGold(new Vector2(-1f, -21f), 1, 3);
        GenerateGold(new Vector2(6f, -21f), 1, 2);
        GenerateGold(new Vector2(0f, -24f), 1, 5);
        GenerateGold(new Vector2(-4f, -27f), 1, 2);
        GenerateGold(new Vector2(-6f, -30f), 1, 3);
        // The pieces at y = 0.1 and 0.7 sit just above the top row; the four index-11 pieces step
        // 1.5 along x, from 2 to 6.5.
        GenerateZhuangShi(new Vector2(-4f, 0.1f), 1);
        GenerateZhuangShi(new Vector2(2f, 0.7f), 11);
        GenerateZhuangShi(new Vector2(3.5f, 0.7f), 11);
        GenerateZhuangShi(new Vector2(5f, 0.7f), 11);
        GenerateZhuangShi(new Vector2(6.5f, 0.7f), 11);
        GenerateZhuangShi(new Vector2(-0.3f, -2.9f), 2);
        GenerateZhuangShi(new Vector2(-6f, -12f), 9);
        GenerateZhuangShi(new Vector2(3.7f, -15.8f), 13);
        GenerateZhuangShi(new Vector2(-7f, -15.8f), 3);
        GenerateZhuangShi(new Vector2(-6f, -23f), 7);
        GenerateZhuangShi(new Vector2(3.6f, -26.9f), 1);
        // Every level in this file passes the same first position here and to GenerateHero, so
        // changing the start means editing both lines.
        GenerateDoorStartAndEnd(new Vector2(-4f, 0f), new Vector2(6f, -27f));
        GenerateHero(new Vector2(-4f, 0f), true);
        // Assigned after all Generate calls. -23.5 is the ground row -30 plus 6.5, which is the
        // offset used by every level here except InitLevel028.
        CameraStopFollowValue = -23.5f;
    }

    /// <summary>
    /// This level uses the same wall value (15) and ground row (y = -30) as InitLevel021, but its
    /// end point (4, -30) lies on the ground row itself; the hero starts at (-3, 0).
    /// </summary>
    public void InitLevel022()
    {
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 15);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 15);
        GenerateFloorNormal(new Vector2(-6f, 0f), 11);
        // A vertical pair of positions between the top two rows at x = 6, the same x as the gold
        // at (6, 0) whose first int is 3.
        GenerateFloorMove(new Vector2(6f, 0f), new Vector2(6f, -3f), 1f);
        GenerateFloorFragile(new Vector2(-8f, -3f), 5);
        GenerateFloorNormal(new Vector2(-2f, -3f), 7);
        GenerateEjection(new Vector2(-6f, -6f), true);
        GenerateFloorNormal(new Vector2(-6f, -6f), 11);
        // This pair links row -6 to row -9, shifting x from 0 to 3.
        GenerateDoorTransfer(new Vector2(0f, -6f), new Vector2(3f, -9f));
        GenerateFloorNormal(new Vector2(-8f, -9f), 5);
        GenerateFloorFragile(new Vector2(-3f, -9f), 4);
        GenerateFloorNormal(new Vector2(1f, -9f), 8);
        GenerateFloorNormal(new Vector2(-4f, -12f), 10);
        GenerateFloorNormal(new Vector2(-8f, -15f), 14);
        GenerateEjection(new Vector2(-7f, -15f), true);
        GenerateFire01Trap(new Vector2(-4f, -15f), 1, 0f, 3f);
        GenerateSpikeTrap(new Vector2(5f, -15f), 1);
        GenerateFloorNormal(new Vector2(-6f, -18f), 15);
        GenerateMonster(new Vector2(0f, -18f), 0);
        GenerateFloorFragile(new Vector2(-8.1f, -21f), 6);
        GenerateFloorNormal(new Vector2(-1f, -21f), 7);
        // Unlike InitLevel021, the first position (0, -24) is below the other two on row -21, and
        // those two are listed with the larger x first.
        GenerateMechanism01(new Vector2(0f, -24f), new Vector2(9f, -21f), new Vector2(6f, -21f), 1f);
        GenerateFloorNormal(new Vector2(-5f, -24f), 11);
        GenerateEjection(new Vector2(-5f, -24f), true);
        GenerateFloorNormal(new Vector2(-3f, -27f), 12);
        GenerateFire01Trap(new Vector2(-3f, -27f), 1, 0f, 3f);
        GenerateSpikeTrap(new Vector2(-7f, -30f), 1);
        // The two boxes on the ground row differ in every argument after the position,
        // 2/false/false and 1/true/false, and the second sits at the non-whole x = -0.65.
        GenerateBox(new Vector2(-3f, -30f), 2, false, false);
        GenerateBox(new Vector2(-0.65f, -30f), 1, true, false);
        GenerateFloorGround(new Vector2(-14f, -30f), 10);
        GenerateGold(new Vector2(6f, 0f), 3, 1);
        GenerateGold(new Vector2(-6f, -3f), 1, 2);
        GenerateGold(new Vector2(1f, -3f), 1, 2);
        GenerateGold(new Vector2(-4f, -6f), 1, 2);
        GenerateGold(new Vector2(2f, -6f), 1, 2);
        GenerateGold(new Vector2(-7f, -9f), 1, 3);
        GenerateGold(new Vector2(2f, -12f), 1, 2);
        GenerateGold(new Vector2(-2f, -15f), 1, 4);
        GenerateGold(new Vector2(-5f, -18f), 1, 2);
        GenerateGold(new Vector2(0f, -18f), 1, 2);
        GenerateGold(new Vector2(5f, -18f), 1, 2);
        GenerateGold(new Vector2(6f, -21f), 1, 3);
        GenerateGold(new Vector2(2f, -24f), 1, 2);
        GenerateGold(new Vector2(-1f, -27f), 1, 3);
        GenerateZhuangShi(new Vector2(3.2f, 0f), 1);
        GenerateZhuangShi(new Vector2(6f, -2.7f), 6);
        GenerateZhuangShi(new Vector2(-5.2f, -6f), 2);
        GenerateZhuangShi(new Vector2(6.7f, -11.4f), 7);
        GenerateZhuangShi(new Vector2(-5.2f, -18f), 1);
        GenerateZhuangShi(new Vector2(-6f, -26f), 11);
        GenerateDoorStartAndEnd(new Vector2(-3f, 0f), new Vector2(4f, -30f));
        GenerateHero(new Vector2(-3f, 0f), true);
        CameraStopFollowValue = -23.5f;
    }

    /// <summary>
    /// This is the shortest level here: its wall value is 9, the ground is at y = -12, and
    /// CameraStopFollowValue is -5.5, which is 6.5 above the ground. The hero starts on the middle
    /// of three stacked rows at (0, 0), and the end point (-6, -12) is on the ground row.
    /// </summary>
    public void InitLevel023()
    {
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 9);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 9);
        GenerateFloorNormal(new Vector2(-3f, 3f), 7);
        GenerateFloorNormal(new Vector2(-3f, 0f), 7);
        GenerateFloorNormal(new Vector2(-3f, -3f), 7);
        // This pair goes from the top row (0, 3) to the lowest of three identical rows (0, -3).
        // All three rows start at x = -3 with 7, and gold is mirrored at x = -3 and x = 2 on each
        // row.
        GenerateDoorTransfer(new Vector2(0f, 3f), new Vector2(0f, -3f));
        GenerateFloorNormal(new Vector2(-8f, -6f), 4);
        GenerateEjection(new Vector2(-7f, -6f), true);
        GenerateEjection(new Vector2(7f, -6f), false);
        // These horizontal endpoints on row -6 lie between the FloorNormal pieces at x = -8 and x
        // = 5, with ejections on either side at x = -7 (true) and x = 7 (false).
        GenerateFloorMove(new Vector2(-3f, -6f), new Vector2(3f, -6f), 1f);
        GenerateFloorNormal(new Vector2(5f, -6f), 4);
        GenerateFloorNormal(new Vector2(-8f, -9f), 7);
        GenerateFloorFragile(new Vector2(-0.9f, -9f), 3);
        GenerateFloorNormal(new Vector2(2.6f, -9f), 7);
        // Each spike call starts near a FloorNormal on row -9 (-8 matches exactly, 2.8 against
        // 2.6), and both pass 5.
        GenerateSpikeTrap(new Vector2(-8f, -9f), 5);
        GenerateSpikeTrap(new Vector2(2.8f, -9f), 5);
        GenerateFire01Trap(new Vector2(5f, -12f), 1, 0f, 3f);
        GenerateFloorGround(new Vector2(-14f, -12f), 10);
        GenerateGold(new Vector2(-3f, 3f), 1, 2);
        GenerateGold(new Vector2(2f, 3f), 1, 2);
        GenerateGold(new Vector2(-3f, 0f), 1, 2);
        GenerateGold(new Vector2(2f, 0f), 1, 2);
        GenerateGold(new Vector2(-3f, -3f), 1, 2);
        GenerateGold(new Vector2(2f, -3f), 1, 2);
        GenerateGold(new Vector2(-2f, -6f), 1, 5);
        GenerateGold(new Vector2(6f, -12f), 1, 3);
        GenerateZhuangShi(new Vector2(-2.3f, 3f), 1);
        GenerateZhuangShi(new Vector2(2.2f, 0f), 1);
        GenerateZhuangShi(new Vector2(-2.7f, -4f), 13);
        GenerateDoorStartAndEnd(new Vector2(0f, 0f), new Vector2(-6f, -12f));
        // The second argument is false here and in InitLevel024 to InitLevel026; the other four
        // levels pass true.
        GenerateHero(new Vector2(0f, 0f), false);
        CameraStopFollowValue = -5.5f;
    }

    /// <summary>
    /// The start (4, 0) and the end (-4, 0) lie on the same row y = 0. The ground is at -27, and
    /// the camera value of -20.5 keeps the 6.5 offset.
    /// </summary>
    public void InitLevel024()
    {
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 14);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 14);
        GenerateFloorNormal(new Vector2(-5f, 3f), 11);
        // The first position is on the upper row y = 3, while the other two are on row -18 far
        // below, three units apart.
        GenerateMechanism01(new Vector2(3f, 3f), new Vector2(1f, -18f), new Vector2(-2f, -18f), 1f);
        GenerateBox(new Vector2(5f, 3f), 1, true, false);
        GenerateFloorNormal(new Vector2(-8f, 0f), 7);
        GenerateFloorNormal(new Vector2(2f, 0f), 7);
        GenerateFloorFragile(new Vector2(-8f, -3f), 5);
        GenerateFloorNormal(new Vector2(-2f, -3f), 7);
        GenerateFloorNormal(new Vector2(-5f, -6f), 14);
        GenerateFire01Trap(new Vector2(3f, -6f), 1, 0f, 3f);
        GenerateFloorNormal(new Vector2(-8f, -9f), 11);
        GenerateMonster(new Vector2(-5f, -9f), 0);
        GenerateFloorNormal(new Vector2(-5f, -12f), 3);
        GenerateFire01Trap(new Vector2(-4f, -12f), 1, 0f, 3f);
        GenerateFloorNormal(new Vector2(3f, -12f), 2);
        GenerateFloorNormal(new Vector2(-8f, -15f), 13);
        GenerateEjection(new Vector2(-1f, -15f), true);
        GenerateEjection(new Vector2(1f, -15f), false);
        GenerateFloorNormal(new Vector2(-5f, -18f), 2);
        GenerateFloorNormal(new Vector2(0f, -18f), 9);
        GenerateMonster(new Vector2(5f, -18f), 0);
        GenerateFloorNormal(new Vector2(-5f, -21f), 9);
        GenerateSpikeTrap(new Vector2(-5f, -21f), 1);
        // This transfer is declared after the lower floors rather than with its top row; it links
        // (-2, 3) on row 3 to (1, -21).
        GenerateDoorTransfer(new Vector2(-2f, 3f), new Vector2(1f, -21f));
        GenerateFloorNormal(new Vector2(1f, -24f), 8);
        GenerateEjection(new Vector2(7f, -24f), false);
        GenerateEjection(new Vector2(-3f, -27f), true);
        GenerateFloorGround(new Vector2(-14f, -27f), 10);
        GenerateGold(new Vector2(-7f, 0f), 1, 2);
        GenerateGold(new Vector2(-6f, -3f), 1, 3);
        GenerateGold(new Vector2(3f, -3f), 1, 2);
        GenerateGold(new Vector2(-3f, -6f), 1, 5);
        GenerateGold(new Vector2(5f, -6f), 1, 2);
        GenerateGold(new Vector2(-3f, -9f), 1, 2);
        GenerateGold(new Vector2(-5f, -12f), 1, 3);
        GenerateGold(new Vector2(-6f, -15f), 1, 4);
        GenerateGold(new Vector2(-2f, -18f), 1, 5);
        // This gold is placed at y = -20, one unit above row -21, with a first int of 3 rather
        // than 1.
        GenerateGold(new Vector2(-6f, -20f), 3, 1);
        GenerateGold(new Vector2(2f, -24f), 1, 2);
        GenerateGold(new Vector2(-6f, -27f), 1, 2);
        GenerateGold(new Vector2(5f, -27f), 1, 3);
        GenerateZhuangShi(new Vector2(0f, 1.5f), 7);
        GenerateZhuangShi(new Vector2(2.6f, 0f), 1);
        GenerateZhuangShi(new Vector2(7.1f, -6.8f), 3);
        GenerateZhuangShi(new Vector2(-4f, -12f), 2);
        GenerateZhuangShi(new Vector2(0f, -12f), 5);
        GenerateZhuangShi(new Vector2(2.2f, -21f), 1);
        GenerateZhuangShi(new Vector2(-4f, -23f), 8);
        GenerateDoorStartAndEnd(new Vector2(4f, 0f), new Vector2(-4f, 0f));
        GenerateHero(new Vector2(4f, 0f), false);
        CameraStopFollowValue = -20.5f;
    }

    /// <summary>
    /// This level runs in the reverse direction: the hero starts on the ground row at (5, -15), and
    /// the end point (-6, 0) is on the top row. The camera value of -8.5 is 6.5 above that ground.
    /// </summary>
    public void InitLevel025()
    {
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 14);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 14);
        GenerateFloorNormal(new Vector2(-8f, 0f), 8);
        GenerateFloorFragile(new Vector2(0f, 0f), 3);
        GenerateFloorNormal(new Vector2(3f, 0f), 6);
        GenerateFloorNormal(new Vector2(-5f, -3f), 4);
        GenerateFloorMove(new Vector2(0f, -3f), new Vector2(0f, -6f), 1f);
        GenerateFloorNormal(new Vector2(2f, -3f), 4);
        GenerateFloorFragile(new Vector2(6f, -3f), 3);
        GenerateFloorNormal(new Vector2(-8f, -6f), 7);
        GenerateFloorNormal(new Vector2(2f, -6f), 4);
        GenerateFloorFragile(new Vector2(6f, -6f), 3);
        // These are three traps at x = -1.5, 0 and 1.5 on row -9. The outer pair passes 4f and the
        // middle one 0f as the third argument, and all three share 3f as the fourth.
        GenerateFire01Trap(new Vector2(-1.5f, -9f), 1, 4f, 3f);
        GenerateFire01Trap(new Vector2(0f, -9f), 1, 0f, 3f);
        GenerateFire01Trap(new Vector2(1.5f, -9f), 1, 4f, 3f);
        GenerateFloorNormal(new Vector2(-4f, -9f), 13);
        // This pair keeps x = 4 and drops from row -3 to row -9. The other transfer below also
        // ends on row -9, at x = -3.25.
        GenerateDoorTransfer(new Vector2(4f, -3f), new Vector2(4f, -9f));
        // The two positions differ only in y and span two row spacings, from -9 to -15, at x = -6.
        GenerateFloorMove(new Vector2(-6f, -9f), new Vector2(-6f, -15f), 1f);
        GenerateSpikeTrap(new Vector2(-8f, -15f), 3);
        GenerateDoorTransfer(new Vector2(-2f, 0f), new Vector2(-3.25f, -9f));
        GenerateEjection(new Vector2(-3f, -15f), false);
        GenerateFloorGround(new Vector2(-14f, -15f), 10);
        GenerateGold(new Vector2(4f, 0f), 1, 4);
        GenerateGold(new Vector2(-4f, -3f), 1, 2);
        GenerateGold(new Vector2(6f, -3f), 1, 2);
        GenerateGold(new Vector2(-6f, -6f), 1, 5);
        GenerateGold(new Vector2(3f, -6f), 1, 2);
        GenerateGold(new Vector2(6f, -9f), 1, 2);
        GenerateZhuangShi(new Vector2(-6.5f, 0f), 1);
        GenerateZhuangShi(new Vector2(2.7f, -3f), 1);
        GenerateZhuangShi(new Vector2(-3f, -10f), 6);
        GenerateZhuangShi(new Vector2(5f, -11f), 11);
        GenerateDoorStartAndEnd(new Vector2(5f, -15f), new Vector2(-6f, 0f));
        GenerateHero(new Vector2(5f, -15f), false);
        CameraStopFollowValue = -8.5f;
    }

    /// <summary>
    /// The start (6, 0) is on the top row and the end (-6, -15) is on the ground row. Most of the
    /// top row is the FloorFragile at x = -8 with 10, beside a short normal floor that holds the
    /// start.
    /// </summary>
    public void InitLevel026()
    {
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 14);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 14);
        GenerateFloorFragile(new Vector2(-8f, 0f), 10);
        GenerateFloorNormal(new Vector2(4f, 0f), 5);
        GenerateFloorFragile(new Vector2(-8.3f, -3f), 7);
        GenerateFloorNormal(new Vector2(0f, -3f), 6);
        // This is the only GenerateBox call in the file with both bools true.
        GenerateBox(new Vector2(0f, -3f), 1, true, true);
        GenerateFloorNormal(new Vector2(-8f, -6f), 7);
        GenerateEjection(new Vector2(-4f, -6f), true);
        GenerateFloorNormal(new Vector2(-8f, -9f), 5);
        // This pair skips two rows, going from row -9 straight to the ground row at -15.
        GenerateDoorTransfer(new Vector2(-6f, -9f), new Vector2(6f, -15f));
        GenerateFloorMove(new Vector2(-2f, -9f), new Vector2(6f, -9f), 1f);
        GenerateFloorNormal(new Vector2(-8f, -12f), 17);
        // The spikes start at the same x = -8 as the long FloorNormal on row -12.
        GenerateSpikeTrap(new Vector2(-8f, -12f), 8);
        GenerateEjection(new Vector2(4f, -12f), false);
        // This is the only Fire01Trap call in the file whose int argument is 2; all the others
        // pass 1.
        GenerateFire01Trap(new Vector2(3f, -15f), 2, 0f, 3f);
        GenerateFloorGround(new Vector2(-14f, -15f), 10);
        GenerateGold(new Vector2(-2f, 0f), 1, 3);
        GenerateGold(new Vector2(-7f, -3f), 1, 4);
        GenerateGold(new Vector2(6f, -4f), 5, 1);
        GenerateGold(new Vector2(-3f, -9f), 1, 3);
        GenerateGold(new Vector2(6f, -12f), 1, 2);
        GenerateGold(new Vector2(-2f, -15f), 1, 3);
        GenerateZhuangShi(new Vector2(6.8f, 0f), 2);
        GenerateZhuangShi(new Vector2(2.8f, -6f), 9);
        GenerateZhuangShi(new Vector2(-2.7f, -6f), 1);
        GenerateZhuangShi(new Vector2(0f, -12f), 1);
        GenerateDoorStartAndEnd(new Vector2(6f, 0f), new Vector2(-6f, -15f));
        GenerateHero(new Vector2(6f, 0f), false);
        CameraStopFollowValue = -8.5f;
    }

    /// <summary>
    /// The start (-4, -18) is low and the end (6, 0) is on the top row. The ground is at y = -21,
    /// and the camera value of -14.5 keeps the 6.5 offset.
    /// </summary>
    public void InitLevel027()
    {
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 12);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 12);
        GenerateFloorNormal(new Vector2(-2.6f, 0f), 11);
        // The two positions span 17 units of y, from -2 to -19, at x = 6, with 2f. The gold at (6,
        // -9), whose first int is 10, lies on this path.
        GenerateFloorMove(new Vector2(6f, -2f), new Vector2(6f, -19f), 2f);
        GenerateFloorNormal(new Vector2(-8.3f, -3f), 3);
        GenerateEjection(new Vector2(-6.6f, -3f), true);
        GenerateFloorFragile(new Vector2(-5.25f, -3f), 5);
        GenerateFloorNormal(new Vector2(-8f, -6f), 13);
        GenerateSpikeTrap(new Vector2(-8.5f, -6f), 8);
        GenerateEjection(new Vector2(3.5f, -6f), false);
        // These three FloorMove calls share the x endpoints -6 and 3 and differ only in row and in
        // the last argument, which is 2f, 1.5f and 1f from top to bottom.
        GenerateFloorMove(new Vector2(-6f, -9f), new Vector2(3f, -9f), 2f);
        GenerateFloorMove(new Vector2(-6f, -12f), new Vector2(3f, -12f), 1.5f);
        GenerateFloorMove(new Vector2(-6f, -15f), new Vector2(3f, -15f), 1f);
        GenerateFloorNormal(new Vector2(-8f, -18f), 7);
        GenerateFloorNormal(new Vector2(3f, -18f), 1);
        GenerateEjection(new Vector2(3f, -18f), false);
        // The two spike calls on the ground row pass 5 and 9, with the ejection at x = -1 between
        // them.
        GenerateSpikeTrap(new Vector2(-8.5f, -21f), 5);
        GenerateEjection(new Vector2(-1f, -21f), true);
        GenerateSpikeTrap(new Vector2(1f, -21f), 9);
        GenerateFloorGround(new Vector2(-14f, -21f), 10);
        GenerateGold(new Vector2(0f, 0f), 1, 3);
        GenerateGold(new Vector2(-5f, -3f), 1, 3);
        GenerateGold(new Vector2(6f, -9f), 10, 1);
        GenerateGold(new Vector2(-7f, -9f), 1, 5);
        GenerateGold(new Vector2(0f, -12f), 1, 5);
        GenerateGold(new Vector2(-3f, -15f), 1, 5);
        GenerateZhuangShi(new Vector2(1f, -2f), 11);
        GenerateZhuangShi(new Vector2(2.5f, -2f), 11);
        GenerateZhuangShi(new Vector2(3.2f, -6f), 1);
        GenerateZhuangShi(new Vector2(-2.6f, -18f), 2);
        GenerateDoorStartAndEnd(new Vector2(-4f, -18f), new Vector2(6f, 0f));
        GenerateHero(new Vector2(-4f, -18f), true);
        CameraStopFollowValue = -14.5f;
    }

    /// <summary>
    /// This level is built around five transfer pairs on a grid of x = -6, 0 and 6. The hero starts
    /// at (0, 0) and the end point is (6, -6). CameraStopFollowValue is -7.5, which is 7.5 above
    /// the ground at -15, one more than the 6.5 offset of the other seven levels.
    /// </summary>
    public void InitLevel028()
    {
        GenerateWallBG(new Vector2(-14f, 7.5f), 13, 10);
        GenerateWallSide(new Vector2(-10f, 7.5f), 1, 10);
        GenerateFloorNormal(new Vector2(-8f, 0f), 17);
        GenerateFloorNormal(new Vector2(-8f, -3f), 17);
        // The lower endpoint is -14.7, which is 0.3 above the ground row at -15 rather than on it.
        GenerateFloorMove(new Vector2(-6f, -6f), new Vector2(-6f, -14.7f), 1f);
        GenerateFloorNormal(new Vector2(-4f, -6f), 13);
        GenerateFloorNormal(new Vector2(-4f, -9f), 13);
        GenerateFloorNormal(new Vector2(-4f, -12f), 13);
        GenerateFloorGround(new Vector2(-14f, -15f), 10);
        // No two pairs share a source or a destination. The sources cover every grid x on rows 0
        // and -3 except (0, 0), where the hero starts, and the destinations land on rows -6 to
        // -15.
        GenerateDoorTransfer(new Vector2(-6f, 0f), new Vector2(6f, -9f));
        GenerateDoorTransfer(new Vector2(6f, 0f), new Vector2(0f, -12f));
        GenerateDoorTransfer(new Vector2(-6f, -3f), new Vector2(6f, -12f));
        GenerateDoorTransfer(new Vector2(0f, -3f), new Vector2(0f, -15f));
        GenerateDoorTransfer(new Vector2(6f, -3f), new Vector2(0f, -6f));
        GenerateGold(new Vector2(3f, 0f), 1, 2);
        GenerateGold(new Vector2(7.5f, 0f), 1, 1);
        GenerateGold(new Vector2(-4f, -3f), 1, 2);
        GenerateGold(new Vector2(-4f, -6f), 1, 2);
        GenerateGold(new Vector2(4f, -6f), 1, 2);
        // The third argument falls by 0.5 for each 1.5 step in x (1f at -4, 0.5f at -2.5, 0f at
        // -1), while the fourth stays 3f.
        GenerateFire01Trap(new Vector2(-4f, -9f), 1, 1f, 3f);
        GenerateFire01Trap(new Vector2(-2.5f, -9f), 1, 0.5f, 3f);
        GenerateFire01Trap(new Vector2(-1f, -9f), 1, 0f, 3f);
        GenerateGold(new Vector2(2f, -9f), 1, 3);
        GenerateGold(new Vector2(-4f, -12f), 1, 2);
        GenerateGold(new Vector2(2f, -15f), 1, 3);
        // Both spike calls sit on the ground row at -15, at x = -8 and x = 5, passing 3 and 4.
        GenerateSpikeTrap(new Vector2(-8f, -15f), 3);
        GenerateSpikeTrap(new Vector2(5f, -15f), 4);
        GenerateZhuangShi(new Vector2(-3f, 0f), 1);
        GenerateZhuangShi(new Vector2(3f, 0f), 1);
        GenerateZhuangShi(new Vector2(-3f, -6f), 2);
        GenerateZhuangShi(new Vector2(-5.8f, -11f), 6);
        GenerateDoorStartAndEnd(new Vector2(0f, 0f), new Vector2(6f, -6f));
        GenerateHero(new Vector2(0f, 0f), true);
        CameraStopFollowValue = -7.5f;
    }
}
