/*
 * Builds 2D levels by instantiating prefabs into the scene and placing every piece except the hero
 * under MapParent. Each Generate method takes a base position, adds a fixed per-piece vertical
 * offset, and either places one object or tiles several by stepping a cursor by each sprite's
 * rendered size. Some methods also wire the new objects together or onto their components, or
 * start endless DOTween movement. The InitLevel methods are fixed layouts that call the generators
 * in sequence, drawing the background first, then floors, items, doors, hero and decorations, and
 * finally setting CameraStopFollowValue.
 */
using UnityEngine;
using DG.Tweening;

public partial class LevelGenerate : MonoBehaviour
{
    /// <summary>
    /// Every object made here except the hero is parented to this transform. Setting
    /// Transform.parent keeps the world position that Instantiate gave it.
    /// </summary>
    public Transform MapParent = null;

    public Transform[] WallBGs = null;
    /// <summary>
    /// The Vector2 cursors and last-object fields are reassigned at the start of each call, so no
    /// position carries from one call to the next. They only let a loop step from the tile it has
    /// just placed.
    /// </summary>
    private Vector2 wallBGPos;
    private Transform lastWallBG;

    public Transform WallSide = null;
    private Vector2 wallSidePos;
    private Transform lastWallSide;

    public Transform Tutorial = null;
    /// <summary>
    /// Each float ending in Dis is a fixed upward offset added to the caller's y before spawning.
    /// Zero-valued ones place the piece exactly at the given y.
    /// </summary>
    private float tutorialDis = 1f;

    public Transform FloorGround = null;
    private float floorGroundDis = 0.5f;
    private Vector2 floorGroundPos;
    private Transform lastFloorGround;

    public Transform[] FloorNormals = null;
    private Vector2 floorNormalPos;
    private Transform lastFloorNormal;

    public Transform Gold = null;
    private float goldDis = 1f;
    private Vector2 goldPos;
    private Transform lastGold;

    public Transform Box = null;
    private float boxDis = 0.9f;
    private Vector2 boxPos;
    private Transform lastBox;

    public Transform SpikeTrap = null;
    private Vector2 spikeTrapPos;
    private Transform lastSpikeTrap;
    private float spikeTrapDis = 0f;

    public Transform Fire01Trap = null;
    private Vector2 fire01TrapPos;
    private Transform lastFire01Trap;
    private float fire01TrapDis = 0f;

    public Transform Fire02Trap = null;
    private Vector2 fire02TrapPos;
    private Transform lastFire02Trap;

    public Transform Ejection = null;
    private Transform lastEjection;

    public Transform DoorTransferUp = null;
    public Transform DoorTransferDown = null;
    private float doorTransferDis = 0.4f;

    public Transform[] Monsters = null;
    private float monsterDis = 1f;
    private Transform lastMonster;

    public Transform FloorFragile = null;
    private Vector2 floorFragilePos;
    private Transform lastFloorFragile;
    private float floorFragileDis = 0f;

    public Transform FloorMove = null;
    private Transform lastFloorMove;
    private float floorMoveDis = 0f;

    public Transform Mechanism01_controller = null;
    public Transform Mechanism01_floor = null;
    private float mechanism01ControllerDis = 0.3f;
    private float mechanism01FloorDis = -0.1f;

    public Transform SawtoothFloor = null;
    public Transform SawtoothGear = null;
    private Transform lastSawtoothFloor;
    private Vector2 sawtoothFloorPos;
    private float sawtoothFloorDis = 0.15f;
    private float sawtoothGearDis = 0.6f;

    public Transform Wall = null;
    private float wallDis = 0.3f;

    public Transform DoorStart = null;
    public Transform DoorEnd = null;
    private float doorDis = 0.5f;

    public Transform Hero = null;
    private float heroDis = 1f;
    private Vector2 heroPos;

    public Transform[] ZhuangShi = null;

    /// <summary>
    /// Kept public for other code to read, but hidden in the Inspector because each InitLevel
    /// method sets it at runtime.
    /// </summary>
    [HideInInspector]
    public float CameraStopFollowValue = 0f;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Tiles a grid downward and to the right from pos. The outer count row steps x and the inner
    /// count column steps y. For example, with pos (-14, 7.5) and column 7, seven tiles go down one
    /// vertical strip before x moves right by a tile width.
    /// </summary>
    public void GenerateWallBG(Vector2 pos, int row, int column)
    {
        wallBGPos = pos;
        for (int i = 0; i < row; ++i)
        {
            for (int j = 0; j < column; ++j)
            {
                // The int overload of Random.Range excludes its upper bound, so the index always
                // falls inside WallBGs. Each tile is a random variant.
                lastWallBG = Instantiate(WallBGs[Random.Range(0, WallBGs.Length)], wallBGPos, Quaternion.identity) as Transform;
                // The step uses the height of the sprite just placed, so variants of different
                // heights still stack edge to edge.
                wallBGPos.y -= lastWallBG.GetComponent<SpriteRenderer>().bounds.size.y;

                lastWallBG.parent = MapParent;
            }
            // x advances by the width of the last tile in the strip, and y returns to the top for
            // the next strip.
            wallBGPos.x += lastWallBG.GetComponent<SpriteRenderer>().bounds.size.x;
            wallBGPos.y = pos.y;
        }
    }

    /// <summary>
    /// Builds two mirrored strips of side wall, one at x and one at -x, with the same downward
    /// tiling as GenerateWallBG.
    /// </summary>
    public void GenerateWallSide(Vector2 pos, int row, int column)
    {
        wallSidePos = pos;
        for (int i = 0; i < row; ++i)
        {
            for (int j = 0; j < column; ++j)
            {
                lastWallSide = Instantiate(WallSide, wallSidePos, Quaternion.identity) as Transform;
                lastWallSide.parent = MapParent;

                // The mirror only negates x, so as the left strip moves right the right strip
                // moves left. Starting at x = -10 gives a pair at -10 and 10.
                Vector2 lastPos = new Vector2(wallSidePos.x * (-1), wallSidePos.y);
                lastWallSide = Instantiate(WallSide, lastPos, Quaternion.identity) as Transform;

                // Height is read from the mirrored copy; both copies come from the same prefab.
                wallSidePos.y -= lastWallSide.GetComponent<SpriteRenderer>().bounds.size.y;
                lastWallSide.parent = MapParent;
            }
            wallSidePos.x += lastWallSide.GetComponent<SpriteRenderer>().bounds.size.x;
            wallSidePos.y = pos.y;
        }
    }

    /// <summary>
    /// Places num ground tiles in a row to the right, floorGroundDis (0.5) above pos. A call with
    /// (-14, -9) starts the row at y = -8.5.
    /// </summary>
    public void GenerateFloorGround(Vector2 pos, int num)
    {
        floorGroundPos = new Vector2(pos.x, pos.y + floorGroundDis);
        for (int i = 0; i < num; ++i)
        {
            lastFloorGround = Instantiate(FloorGround, floorGroundPos, Quaternion.identity) as Transform;
            floorGroundPos.x += lastFloorGround.GetComponent<SpriteRenderer>().bounds.size.x;
            lastFloorGround.parent = MapParent;
        }
    }

    /// <summary>
    /// nameID becomes the GameObject name, so each tutorial instance can be told apart by name, for
    /// example "tutorial_click" or "tutorial_hold".
    /// </summary>
    public void GenerateTutorial(Vector2 pos, string nameID = "tutorial")
    {
        Transform lastTutorial = Instantiate(Tutorial, new Vector2(pos.x, pos.y + tutorialDis), Quaternion.identity) as Transform;
        lastTutorial.name = nameID;
        lastTutorial.parent = MapParent;
    }

    /// <summary>
    /// Lays num random floor variants left to right starting exactly at pos, with no vertical
    /// offset. Each step uses the width of the variant just placed.
    /// </summary>
    public void GenerateFloorNormal(Vector2 pos, int num)
    {
        floorNormalPos = pos;
        for (int i = 0; i < num; ++i)
        {
            lastFloorNormal = Instantiate(FloorNormals[Random.Range(0, FloorNormals.Length)], floorNormalPos, Quaternion.identity) as Transform;
            floorNormalPos.x += lastFloorNormal.GetComponent<SpriteRenderer>().bounds.size.x;
            lastFloorNormal.parent = MapParent;
        }
    }

    /// <summary>
    /// Lays a block of coins, where column counts coins to the right and row counts lines downward.
    /// This is the reverse of how GenerateWallBG uses row and column. GenerateGold((-7,0),1,2) puts
    /// two coins at y = 1, starting at x = -7.
    /// </summary>
    public void GenerateGold(Vector2 pos, int row = 1, int column = 1)
    {
        goldPos = new Vector2(pos.x, pos.y + goldDis);

        for (int i = 0; i < row; ++i)
        {
            for (int j = 0; j < column; ++j)
            {
                lastGold = Instantiate(Gold, goldPos, Quaternion.identity) as Transform;
                goldPos.x += lastGold.GetComponent<SpriteRenderer>().bounds.size.x;
                lastGold.parent = MapParent;
            }
            // x returns to the left edge and y drops by one coin height before the next row.
            goldPos.x = pos.x;
            goldPos.y -= lastGold.GetComponent<SpriteRenderer>().bounds.size.y;
        }
    }

    /// <summary>
    /// Places num boxes in a row, 0.9 above pos. The two flags are copied onto the Box component of
    /// each one, found on the prefab or its children.
    /// </summary>
    public void GenerateBox(Vector2 pos, int num = 1, bool isHaveGold = false, bool isDestroyBox = false)
    {
        boxPos = new Vector2(pos.x, pos.y + boxDis);

        for (int i = 0; i < num; ++i)
        {
            lastBox = Instantiate(Box, boxPos, Quaternion.identity) as Transform;
            boxPos.x += lastBox.GetComponent<SpriteRenderer>().bounds.size.x;
            lastBox.parent = MapParent;
            lastBox.GetComponentInChildren<Box>().IsHaveGold = isHaveGold;
            lastBox.GetComponentInChildren<Box>().IsDestroyBox = isDestroyBox;
        }
    }

    public void GenerateSpikeTrap(Vector2 pos, int num = 1)
    {
        spikeTrapPos = new Vector2(pos.x, pos.y + spikeTrapDis);
        for (int i = 0; i < num; ++i)
        {
            lastSpikeTrap = Instantiate(SpikeTrap, spikeTrapPos, Quaternion.identity) as Transform;
            spikeTrapPos.x += lastSpikeTrap.GetComponent<SpriteRenderer>().bounds.size.x;
            lastSpikeTrap.parent = MapParent;
        }
    }

    /// <summary>
    /// Sets delay and firing time on each trap right after Instantiate. This is before the
    /// component's Start runs, so Start sees these values rather than the prefab's own.
    /// </summary>
    public void GenerateFire01Trap(Vector2 pos, int num = 1, float delay = 0, float time = 3)
    {
        fire01TrapPos = new Vector2(pos.x, pos.y + fire01TrapDis);
        for (int i = 0; i < num; ++i)
        {
            lastFire01Trap = Instantiate(Fire01Trap, fire01TrapPos, Quaternion.identity) as Transform;
            lastFire01Trap.GetComponent<Fire01Trap>().DelayTime = delay;
            lastFire01Trap.GetComponent<Fire01Trap>().FireTime = time;
            fire01TrapPos.x += lastFire01Trap.GetComponent<SpriteRenderer>().bounds.size.x;
            lastFire01Trap.parent = MapParent;
        }
    }

    /// <summary>
    /// A single trap rotated angle degrees about z, with no vertical offset. Speed and delay are
    /// written straight onto its Fire02Trap component.
    /// </summary>
    public void GenerateFire02Trap(Vector2 pos, float angle = 0, float speed = 3, float delay = 3)
    {
        fire02TrapPos = new Vector2(pos.x, pos.y);
        lastFire02Trap = Instantiate(Fire02Trap, fire02TrapPos, Quaternion.Euler(0f, 0f, angle)) as Transform;
        lastFire02Trap.GetComponent<Fire02Trap>().DelayTime = delay;
        lastFire02Trap.GetComponent<Fire02Trap>().Speed = speed;
        lastFire02Trap.parent = MapParent;
    }

    /// <summary>
    /// The right-facing version keeps the prefab's orientation, and the left-facing version is
    /// turned 180 degrees about y to mirror it. The tag records the direction, and Unity requires
    /// both tag names to be defined in the project.
    /// </summary>
    public void GenerateEjection(Vector2 pos, bool isRight = false)
    {
        if (isRight)
        {
            lastEjection = Instantiate(Ejection, pos, Quaternion.Euler(0, 0, 0)) as Transform;
            lastEjection.tag = "ejectionRight";
        }
        else
        {
            lastEjection = Instantiate(Ejection, pos, Quaternion.Euler(0, 180, 0)) as Transform;
            lastEjection.tag = "ejectionLeft";
        }

        lastEjection.parent = MapParent;
    }

    /// <summary>
    /// Both doors are created before linking, because each one's NextDoor and NextPos must refer to
    /// the other. NextPos already includes the 0.4 offset, since it is read from the spawned
    /// position.
    /// </summary>
    public void GenerateDoorTransfer(Vector2 posDown, Vector2 posUp)
    {
        Transform lastUp = Instantiate(DoorTransferUp, new Vector2(posUp.x, posUp.y + doorTransferDis), Quaternion.identity) as Transform;
        Transform lastDown = Instantiate(DoorTransferDown, new Vector2(posDown.x, posDown.y + doorTransferDis), Quaternion.identity) as Transform;
        lastUp.GetComponent<DoorTransfer>().NextDoor = lastDown;
        lastUp.GetComponent<DoorTransfer>().NextPos = lastDown.position;
        lastDown.GetComponent<DoorTransfer>().NextDoor = lastUp;
        lastDown.GetComponent<DoorTransfer>().NextPos = lastUp.position;

        lastUp.parent = MapParent;
        lastDown.parent = MapParent;
    }

    /// <summary>
    /// An id outside the Monsters array falls back to 0. For example, id 5 with three prefabs
    /// spawns Monsters[0].
    /// </summary>
    public void GenerateMonster(Vector2 pos, int id = 0)
    {
        if (id < 0 || id >= Monsters.Length)
        {
            id = 0;
        }
        lastMonster = Instantiate(Monsters[id], new Vector2(pos.x, pos.y + monsterDis), Quaternion.identity) as Transform;
        lastMonster.parent = MapParent;
    }

    /// <summary>
    /// Fragile floor tiles laid to the right in the same way as normal floor, but with a single
    /// prefab.
    /// </summary>
    public void GenerateFloorFragile(Vector2 pos, int num)
    {
        floorFragilePos = new Vector2(pos.x, pos.y + floorFragileDis);
        for (int i = 0; i < num; ++i)
        {
            lastFloorFragile = Instantiate(FloorFragile, floorFragilePos, Quaternion.identity) as Transform;
            floorFragilePos.x += lastFloorFragile.GetComponent<SpriteRenderer>().bounds.size.x;
            lastFloorFragile.parent = MapParent;
        }
    }

    /// <summary>
    /// SetSpeedBased turns the duration argument into units per second. From (0,0) to (4,0) at
    /// speed 1, each leg takes 4 seconds. Yoyo with -1 loops makes the floor shuttle back and forth
    /// without end, easing at both ends.
    /// </summary>
    public void GenerateFloorMove(Vector2 startPos, Vector2 endPos, float speed = 1f)
    {
        lastFloorMove = Instantiate(FloorMove, new Vector2(startPos.x, startPos.y + floorMoveDis), Quaternion.identity) as Transform;
        lastFloorMove.DOMove(new Vector2(endPos.x, endPos.y + floorMoveDis), speed).SetSpeedBased(true).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
        lastFloorMove.parent = MapParent;
    }

    /// <summary>
    /// The floor is only spawned at its start point. The controller's Mechanism01 component
    /// receives the floor, the speed and the end point, with the same -0.1 offset applied to both
    /// ends, and any movement is left to that component.
    /// </summary>
    public void GenerateMechanism01(Vector2 controllerPos, Vector2 floorStartPos, Vector2 floorEndPos, float speed = 1f)
    {
        Transform lastController = Instantiate(Mechanism01_controller, new Vector2(controllerPos.x, controllerPos.y + mechanism01ControllerDis), Quaternion.identity) as Transform;
        Transform lastFloor = Instantiate(Mechanism01_floor, new Vector2(floorStartPos.x, floorStartPos.y + mechanism01FloorDis), Quaternion.identity) as Transform;

        lastController.GetComponent<Mechanism01>().Body = lastFloor;
        lastController.GetComponent<Mechanism01>().Speed = speed;
        lastController.GetComponent<Mechanism01>().BodyEndPos = new Vector2(floorEndPos.x, floorEndPos.y + mechanism01FloorDis);
        lastController.parent = MapParent;
        lastFloor.parent = MapParent;
    }

    /// <summary>
    /// Lays num toothed floor tiles, then one gear that moves between gearStartPos and gearEndPos
    /// while spinning a full turn each second.
    /// </summary>
    public void GenerateSawtooth(Vector2 floorPos, int num, Vector2 gearStartPos, Vector2 gearEndPos, float speed = 2f, int loopType = 1)
    {
        sawtoothFloorPos = new Vector2(floorPos.x, floorPos.y + sawtoothFloorDis);
        for (int i = 0; i < num; ++i)
        {
            lastSawtoothFloor = Instantiate(SawtoothFloor, sawtoothFloorPos, Quaternion.identity) as Transform;
            sawtoothFloorPos.x += lastSawtoothFloor.GetComponent<SpriteRenderer>().bounds.size.x;
            lastSawtoothFloor.parent = MapParent;
        }

        Transform lastGear = Instantiate(SawtoothGear, new Vector2(gearStartPos.x, gearStartPos.y + sawtoothGearDis), Quaternion.identity) as Transform;

        // loopType 1 sends the gear back and forth and spins it counterclockwise. Type 2 jumps it
        // back to the start after each pass and spins it clockwise. Any other value leaves the
        // gear in place and not spinning.
        switch (loopType)
        {
            case 1:
                lastGear.DOMove(new Vector2(gearEndPos.x, gearEndPos.y + sawtoothGearDis), speed).SetSpeedBased(true).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
                lastGear.DORotate(new Vector3(0f, 0f, 360), 1, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1);
                break;
            case 2:
                lastGear.DOMove(new Vector2(gearEndPos.x, gearEndPos.y + sawtoothGearDis), speed).SetSpeedBased(true).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Restart);
                lastGear.DORotate(new Vector3(0f, 0f, -360), 1, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1);
                break;
        }


        lastGear.parent = MapParent;
    }

    public void GenerateWall(Vector2 pos)
    {
        Transform lastWall = Instantiate(Wall, new Vector2(pos.x, pos.y + wallDis), Quaternion.identity) as Transform;
        lastWall.parent = MapParent;
    }

    /// <summary>
    /// Both doors share the 0.5 vertical offset, so a start door at (0,0) and an end door at (0,-9)
    /// sit at y 0.5 and -8.5.
    /// </summary>
    public void GenerateDoorStartAndEnd(Vector2 startPos, Vector2 endPos)
    {
        Transform lastDoorStart = Instantiate(DoorStart, new Vector2(startPos.x, startPos.y + doorDis), Quaternion.identity) as Transform;
        lastDoorStart.parent = MapParent;

        Transform lastDoorEnd = Instantiate(DoorEnd, new Vector2(endPos.x, endPos.y + doorDis), Quaternion.identity) as Transform;
        lastDoorEnd.parent = MapParent;
    }

    /// <summary>
    /// The hero is the only spawned object not parented to MapParent, so it stays at the scene
    /// root. Facing left is a 180 degree turn about y, matching GenerateEjection.
    /// </summary>
    public void GenerateHero(Vector2 pos, bool isFaceRight = true)
    {
        Transform lastHero = Instantiate(Hero, new Vector2(pos.x, pos.y + heroDis), Quaternion.identity) as Transform;
        if (isFaceRight)
        {
            lastHero.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            lastHero.rotation = Quaternion.Euler(0, 180, 0);
        }
        // Reading .material gives this instance its own material copy. Its color is set to white
        // with zero alpha.
        lastHero.GetComponentInChildren<SkinnedMeshRenderer>().material.color = new Color(1, 1, 1, 0);
    }

    /// <summary>
    /// id indexes ZhuangShi directly with no range check, so callers must pass a valid index. The
    /// object is placed at pos with no offset.
    /// </summary>
    public void GenerateZhuangShi(Vector2 pos, int id)
    {
        Transform lastZhuangShi = Instantiate(ZhuangShi[id], pos, Quaternion.identity) as Transform;
        lastZhuangShi.parent = MapParent;
    }


    /// <summary>
    /// The background starts at x = -21 + 7 = -14 and the side walls at x = -10 with mirrors at 10.
    /// The column count of 7 matches between these two calls, as it does in every layout below.
    /// </summary>
    public void InitLevelCredits()
    {
        GenerateWallBG(new Vector2(-21 + 7, 7.5f), 13, 7);
        GenerateWallSide(new Vector2(-17 + 7, 7.5f), 1, 7);

        GenerateFloorNormal(new Vector2(-4f, 0f), 9);
        // The spike trap starts at the same point as the first floor tile and lies over it.
        GenerateSpikeTrap(new Vector2(-4f, 0f), 1);

        GenerateFloorGround(new Vector2(-14f, -9), 10);
        GenerateDoorStartAndEnd(new Vector2(0f, 0f), new Vector2(0f, -9f));
        GenerateHero(new Vector2(0.0f, 0f), true);

        GenerateZhuangShi(new Vector2(0f, -2.2f), 0);
        GenerateZhuangShi(new Vector2(-3.58f, 0f), 1);
        GenerateZhuangShi(new Vector2(-6, 2), 10);
        GenerateZhuangShi(new Vector2(6, 2), 10);
        GenerateZhuangShi(new Vector2(-3.85f, -4.0f), 6);
        GenerateZhuangShi(new Vector2(7.02f, -1.58f), 8);

        // Each layout ends by setting CameraStopFollowValue. Deeper layouts such as InitLevel002
        // and InitLevel003 use a lower value.
        CameraStopFollowValue = -2.5f;
    }

    /// <summary>
    /// The upper floors hold named tutorials. The start door and hero share a position, so the hero
    /// appears in front of the start door.
    /// </summary>
    public void InitLevel001()
    {
        GenerateWallBG(new Vector2(-21 + 7, 7.5f), 13, 8);
        GenerateWallSide(new Vector2(-17 + 7, 7.5f), 1, 8);

        GenerateFloorNormal(new Vector2(-8f, 0f), 14);
        GenerateTutorial(new Vector2(3f, 0f), "tutorial_click");
        GenerateFloorNormal(new Vector2(-5f, -3f), 14);
        GenerateTutorial(new Vector2(1f, -3f), "tutorial_hold");
        GenerateFloorNormal(new Vector2(-8f, -6f), 13);

        GenerateFloorGround(new Vector2(-14f, -9f), 10);

        GenerateGold(new Vector2(-7f, 0f), 1, 2);
        GenerateGold(new Vector2(-4f, -3f), 1, 3);
        GenerateGold(new Vector2(-4f, -6f), 1, 2);

        GenerateGold(new Vector2(1f, -6f), 1, 2);
        GenerateGold(new Vector2(0f, -9f), 1, 3);


        GenerateDoorStartAndEnd(new Vector2(-2f, 0f), new Vector2(-2f, -9f));

        GenerateHero(new Vector2(-2f, 0f), true);

        GenerateZhuangShi(new Vector2(-7, 0), 2);
        GenerateZhuangShi(new Vector2(-5, 0), 1);
        GenerateZhuangShi(new Vector2(5.8f, 2), 3);
        GenerateZhuangShi(new Vector2(7.4f, -3.7f), 4);
        GenerateZhuangShi(new Vector2(-6.5f, -4.3f), 6);

        CameraStopFollowValue = -2.5f;
    }

    /// <summary>
    /// Floors are placed every 3 units downward, and the ground row moves to y = -15 to sit below
    /// the fifth floor level, with the end door on it.
    /// </summary>
    public void InitLevel002()
    {
        GenerateWallBG(new Vector2(-21 + 7, 7.5f), 13, 10);
        GenerateWallSide(new Vector2(-17 + 7, 7.5f), 1, 10);

        GenerateFloorNormal(new Vector2(-3f, 0f), 12);
        GenerateTutorial(new Vector2(-2f, 0f), "tutorial_star4");
        GenerateFloorNormal(new Vector2(-8f, -3f), 8);
        GenerateFloorNormal(new Vector2(-4f, -6f), 9);
        GenerateFloorNormal(new Vector2(1f, -9f), 8);
        GenerateFloorNormal(new Vector2(-4f, -12f), 8);

        GenerateFloorGround(new Vector2(-14f, -15), 10);

        GenerateGold(new Vector2(-2.5f, -3f), 1, 2);

        GenerateGold(new Vector2(-4f, -6f), 1, 3);
        GenerateGold(new Vector2(2f, -6f), 1, 3);

        GenerateGold(new Vector2(1f, -9f), 1, 2);

        // Two rows of one coin each form a vertical pair at y -12 and below.
        GenerateGold(new Vector2(-5f, -13f), 2, 1);
        GenerateGold(new Vector2(1f, -12f), 1, 3);

        GenerateDoorStartAndEnd(new Vector2(4f, 0f), new Vector2(2, -15f));

        GenerateHero(new Vector2(4f, 0f), false);

        GenerateZhuangShi(new Vector2(-6f, 2f), 5);
        GenerateZhuangShi(new Vector2(-2.5f, 0), 2);
        GenerateZhuangShi(new Vector2(-0.3f, 0), 1);
        GenerateZhuangShi(new Vector2(7f, 0f), 1);
        GenerateZhuangShi(new Vector2(5.3f, -2.6f), 6);
        GenerateZhuangShi(new Vector2(-1.8f, -6), 2);

        CameraStopFollowValue = -8.5f;
    }

    /// <summary>
    /// Spike traps sit on the floors at y -3 and -12, and the tutorial at (1, -3) is placed on the
    /// second floor.
    /// </summary>
    public void InitLevel003()
    {
        GenerateWallBG(new Vector2(-21 + 7, 7.5f), 13, 10);
        GenerateWallSide(new Vector2(-17 + 7, 7.5f), 1, 10);

        GenerateFloorNormal(new Vector2(0f, 0f), 9);
        GenerateTutorial(new Vector2(1f, -3f), "tutorial_spike");

        GenerateFloorNormal(new Vector2(-5f, -3f), 14);
        GenerateSpikeTrap(new Vector2(4f, -3f), 1);

        GenerateFloorNormal(new Vector2(-8f, -6f), 11);

        GenerateFloorNormal(new Vector2(-1f, -9f), 10);
        GenerateFloorNormal(new Vector2(-5f, -12f), 7);
        GenerateSpikeTrap(new Vector2(2f, -12f), 1);

        GenerateFloorGround(new Vector2(-14f, -15f), 10);

        GenerateGold(new Vector2(-2f, -3f), 1, 3);
        GenerateGold(new Vector2(-2.5f, -6f), 1, 4);
        GenerateGold(new Vector2(0f, -9f), 1, 4);
        GenerateGold(new Vector2(0f, -12), 1, 2);
        GenerateGold(new Vector2(-4f, -15), 1, 2);

        GenerateZhuangShi(new Vector2(-4.4f, -3), 1);
        GenerateZhuangShi(new Vector2(7.4f, 0), 2);
        GenerateZhuangShi(new Vector2(-3.6f, 0), 6);
        GenerateZhuangShi(new Vector2(6.8f, -6.75f), 3);
        GenerateZhuangShi(new Vector2(-6.4f, -10), 8);

        // Start and end doors share x = 4, with the hero spawned facing left at the start door.
        GenerateDoorStartAndEnd(new Vector2(4f, 0f), new Vector2(4f, -15f));

        GenerateHero(new Vector2(4f, 0f), false);

        CameraStopFollowValue = -8.5f;
    }
}
