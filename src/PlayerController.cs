/*
 * Runs the player hero of a 2D side-scroller. Each frame Update checks for ground and, from
 * theHeroState, plays an animation and moves the hero along its local x axis, or marks it
 * airborne. Collision and trigger callbacks change that state, the facing, the velocity, life and
 * the game-over flags. Facing is stored only as a Y rotation of exactly 0 or 180, and the
 * movement, turning and facing tests all rely on that. Life, death and achievement counters are
 * written to DateBase records, and the results go to LevelManager's UI.
 */
using UnityEngine;
using DG.Tweening;

public class PlayerController : MonoBehaviour
{

    #region Init
    /// <summary>
    /// Update reads this to pick the animation and movement. Collisions, triggers, TurnAround and
    /// tween callbacks write to it.
    /// </summary>
    public enum HeroState { Idle, Walk, Run, Slide, Attack, InAir }

    private Transform trans;

    /// <summary>
    /// Lowered by Health. When it reaches zero or below, HeroDead runs. Start seeds it from the
    /// common record.
    /// </summary>
    [HideInInspector]
    public int HeroLifeValue;
    [HideInInspector]
    public int HeroLifeMax;

    private GameObject effect_hero_turn;
    private GameObject effect_other_behit;

    /// <summary>
    /// Declared but never assigned in the code shown.
    /// </summary>
    private Camera cameraMain;//主摄像机 
    /// <summary>
    /// Both speeds are in units per second along the hero's local x. At rotation 180 the local x
    /// axis points along world -x, so the same positive speed moves the hero the other way.
    /// </summary>
    private float mHeroSpeedWalk = 2.5f;
    private float mHeroSpeedRun = 5.0f;
    private Rigidbody2D heroRigidbody;
    private Animator heroAnimator;

    private Transform hero_v_ground_font;
    private Transform hero_v_ground_back;
    [HideInInspector]
    public Transform hero_v_hit;
    private Transform hero_v_zero;

    /// <summary>
    /// These are hashed once so that Play calls and shortNameHash comparisons against the current
    /// animator state use ints. Each must match a state name in the animator.
    /// </summary>
    private int idleHash = Animator.StringToHash("idle");
    private int walkHash = Animator.StringToHash("walk");
    private int runHash = Animator.StringToHash("run");
    private int slideHash = Animator.StringToHash("slide");
    private int fallHash = Animator.StringToHash("fall");
    private int attackHash = Animator.StringToHash("attack");
    private int dieHash = Animator.StringToHash("die");
    private int winHash = Animator.StringToHash("win");

    /// <summary>
    /// It is public, so other components such as the input controller can set it. Update acts on it
    /// only while the hero is grounded.
    /// </summary>
    public HeroState theHeroState = HeroState.Idle;
    /// <summary>
    /// Set false only in HeroDead. It stops a finish door or trap from acting on a hero that has
    /// already died.
    /// </summary>
    private bool isAlive = true;
    /// <summary>
    /// Cleared on the first hit taken, whatever the damage amount, and never set back here.
    /// </summary>
    public bool IsStar2 = true;

    private GameObject effect_hero_slideLeft;
    private GameObject effect_hero_slideRight;
    private GameObject effect_hero_landing;
    private GameObject effect_hero_getGold;
    private GameObject effect_other_floorFragile;

    /// <summary>
    /// Records from the "dates" table, keyed "common" and "levels". AddScore reloads common before
    /// writing to it.
    /// </summary>
    private DateBase.Date theCommon;
    private DateBase.Date theLevels;

    void Start()
    {
        // The database is read first because HeroLifeValue comes from the common record's "life"
        // field. LevelManager.Instance must already exist for the life refresh that follows.
        theCommon = DateBase.db.SelectKey<DateBase.Date>("dates", "common");
        theLevels = DateBase.db.SelectKey<DateBase.Date>("dates", "levels");

        trans = transform;

        // These child markers must exist. IsGround casts lines toward the two ground points, and
        // effects spawn at v_zero and v_hit.
        hero_v_ground_font = Golbal.FindChildren(trans, "v_ground_font");
        hero_v_ground_back = Golbal.FindChildren(trans, "v_ground_back");
        hero_v_zero = Golbal.FindChildren(trans, "v_zero");
        hero_v_hit = Golbal.FindChildren(trans, "v_hit");

        HeroLifeValue = (int)theCommon["life"];
        HeroLifeMax = HeroLifeValue;
        LevelManager.Instance.theLevelUI.RefreshLife(HeroLifeValue);

        heroRigidbody = trans.GetComponent<Rigidbody2D>();
        heroAnimator = trans.GetComponentInChildren<Animator>();

        // Effect prefabs are loaded once here and instantiated later. A missing resource leaves
        // the field null.
        effect_hero_slideLeft = Resources.Load("effect/hero/effect_hero_slideLeft", typeof(GameObject)) as GameObject;
        effect_hero_slideRight = Resources.Load("effect/hero/effect_hero_slideRight", typeof(GameObject)) as GameObject;
        effect_hero_landing = Resources.Load("effect/hero/effect_hero_landing", typeof(GameObject)) as GameObject;
        effect_hero_getGold = Resources.Load("effect/hero/effect_hero_getGold", typeof(GameObject)) as GameObject;
        effect_other_floorFragile = Resources.Load("effect/other/effect_other_floorFragile", typeof(GameObject)) as GameObject;

        InitState();
    }



    private void InitState()
    {
        // Fades the hero's material to full opacity over one second, after a half-second delay.
        trans.GetComponentInChildren<SkinnedMeshRenderer>().material.DOFade(1.0f, 1.0f).SetDelay(0.5f);
    }
    #endregion

    #region Update
    void Update()
    {
        // Nothing moves before the game starts or after IsGameOver is set, for example by death or
        // finishing a level.
        if (Golbal.IsGameStart && !Golbal.IsGameOver)
        {
            if (IsGround())
            {
                switch (theHeroState)
                {
                    case HeroState.Idle:
                        heroAnimator.Play(idleHash);
                        break;

                    case HeroState.Walk:
                        heroAnimator.Play(walkHash);
                        // Translate works in local space by default. At 2.5 units/s and a 0.02 s
                        // frame, the hero moves 0.05 units along the way it faces.
                        trans.Translate(mHeroSpeedWalk * Time.deltaTime, 0, 0);
                        break;

                    case HeroState.Run:
                        heroAnimator.Play(runHash);
                        trans.Translate(mHeroSpeedRun * Time.deltaTime, 0, 0);
                        break;

                    case HeroState.Slide:
                        heroAnimator.Play(slideHash);
                        break;

                    case HeroState.Attack:
                        heroAnimator.Play(attackHash);
                        break;

                    case HeroState.InAir:
                        // This is the first grounded frame after falling. The landing sound and
                        // effect play once, then the hero always resumes walking, whatever its
                        // state was before the fall.
                        AudioController.Play("landing");
                        Instantiate(effect_hero_landing, hero_v_zero.position, Quaternion.identity);
                        theHeroState = HeroState.Walk;
                        break;
                }
            }
            else
            {
                // Stops any slide tween so it does not keep moving the hero while it falls.
                trans.DOKill();

                // An attack animation started in midair is allowed to keep playing. Any other
                // animation switches to fall, and the state is set to InAir so the landing branch
                // fires later.
                if (heroAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == attackHash)
                {
                    heroAnimator.Play(attackHash);
                }
                else
                {
                    heroAnimator.Play(fallHash);
                    theHeroState = HeroState.InAir;
                }

            }
        }
    }
    #endregion

    #region 碰撞器碰撞触发
    void OnCollisionEnter2D(Collision2D col)
    {
        switch (col.gameObject.tag)
        {
            case "wallSide":
                // The slide tween is killed first so the hero is not pushed further into the wall
                // after it turns.
                trans.DOKill();
                TurnAroundQuickly();

                // The new state comes from the animation now playing. A slide or walk continues as
                // a walk, and a run continues as a run.
                if (heroAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == slideHash ||
                heroAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == walkHash)
                    theHeroState = HeroState.Walk;

                if (heroAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == runHash)
                    theHeroState = HeroState.Run;
                break;

            case "box":
                trans.DOKill();
                heroAnimator.Play(attackHash);
                theHeroState = HeroState.Attack;
                // Turns the hero to face the box. If the hero's x is at or left of the box, it
                // faces rotation 0; otherwise it faces 180.
                if (trans.position.x <= col.transform.position.x)
                    trans.rotation = Quaternion.Euler(0, 0, 0);
                else
                    trans.rotation = Quaternion.Euler(0, 180, 0);

                break;

            //脆弱地面
            case "floorFragile":
                // Removing the tag means only the first contact starts the collapse. The floor
                // shakes for one second and is destroyed after that same second.
                col.transform.tag = "Untagged";
                col.transform.DOShakePosition(1f, 0.1f, 30, 90f, false);
                Instantiate(effect_other_floorFragile, col.transform.position, Quaternion.Euler(270, 0, 0));
                Destroy(col.gameObject, 1f);
                break;

            case "monster":
                // Attacks only when the hero faces the monster. That means the hero is left of it
                // at rotation 0, or right of it at rotation 180. Touching a monster from behind
                // does nothing here.
                if (transform.position.x <= col.transform.position.x && transform.rotation == Quaternion.Euler(0, 0, 0) || transform.position.x > col.transform.position.x && transform.rotation == Quaternion.Euler(0, 180, 0))
                {
                    heroAnimator.Play(attackHash);
                    theHeroState = HeroState.Attack;
                }

                break;
        }
    }

    void OnCollisionStay2D(Collision2D col)
    {
        switch (col.gameObject.tag)
        {
            case "wallSide":

                // This runs on every physics step while the hero touches the wall, so each step
                // flips the facing again.
                trans.DOKill();
                TurnAroundQuickly();
                break;

            case "monster":
                if (transform.position.x <= col.transform.position.x && transform.rotation == Quaternion.Euler(0, 0, 0) || transform.position.x > col.transform.position.x && transform.rotation == Quaternion.Euler(0, 180, 0))
                {
                    heroAnimator.Play(attackHash);
                    theHeroState = HeroState.Attack;
                }
                break;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        switch (col.tag)
        {
            //指引
            case "tutorial":
                // Entering a tutorial zone stops the hero and clears the input hold flag. The
                // hero's name picks a localization key for the tutorial text. The zone is
                // destroyed afterwards, so each tutorial shows only once.
                theHeroState = HeroState.Idle;
                LevelManager.Instance.theInputController.isDown = false;

                switch (col.name)
                {
                    case "tutorial_click":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.转向"));
                        break;

                    case "tutorial_hold":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.跑起来"));
                        break;

                    case "tutorial_star4":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.时间星说明"));
                        break;

                    case "tutorial_spike":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.地刺"));
                        break;

                    case "tutorial_ejection":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.弹跳板"));
                        break;

                    case "tutorial_box":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.箱子"));
                        break;

                    case "tutorial_fire01":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.喷火机关"));
                        break;

                    case "tutorial_monster":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.守卫"));
                        break;

                    case "tutorial_doorTransfer":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.传送门"));
                        break;

                    case "tutorial_floorfragile":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.崩塌地面"));
                        break;

                    case "tutorial_mechanism01Floor":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.机关地面"));
                        break;

                    case "tutorial_floorMove":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.移动地面"));
                        break;

                    case "tutorial_sawtooth":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.电锯"));
                        break;

                    case "tutorial_fire02":
                        LevelManager.Instance.theLevelTutorial.ShowTutorial(SmartLocalization.LanguageManager.Instance.GetTextValue("指引.火球机关"));
                        break;
                }

                Destroy(col.gameObject);
                break;

            //通关
            case "doorEnd":
                if (isAlive)
                {
                    // On level 0 the finish loads the "Main" scene directly. On any other level it
                    // ends the game with a win and opens the win panel.
                    if (Golbal.LevelID == 0)
                    {
                        Application.LoadLevel("Main");
                    }
                    else
                    {
                        Golbal.IsGameOver = true;
                        heroAnimator.Play(winHash);
                        LevelManager.Instance.theLevelUI.OpenGameOverPanel(true);
                    }
                }
                break;

            //获取金币
            case "gold":
                // Each coin adds one to the global count. The coin object is destroyed right away,
                // so it cannot be counted twice.
                Golbal.GoldCount++;
                LevelManager.Instance.theLevelUI.RefreshGold();
                Instantiate(effect_hero_getGold, hero_v_hit.position, Quaternion.Euler(-90, 0, 0));
                Destroy(col.gameObject);
                AudioController.Play("collectCoin");
                break;

            //地刺陷阱
            case "trap":
                // The tag check works as a brief invulnerability. Health untags the hero until its
                // flash ends, so a second trap hit in that time is ignored.
                if (isAlive && CompareTag("Player"))
                {
                    // The hero is knocked away from the trap. If the hero's x is at or right of
                    // the trap, it faces 0 and gets velocity (3, 3). If it is left of the trap, it
                    // faces 180 and gets (-3, 3).
                    if (trans.position.x >= col.transform.position.x)
                    {
                        trans.rotation = Quaternion.Euler(0, 0, 0);
                        heroRigidbody.velocity = new Vector2(3.0f, 3.0f);
                    }
                    else
                    {
                        trans.rotation = Quaternion.Euler(0, 180, 0);
                        heroRigidbody.velocity = new Vector2(-3.0f, 3.0f);
                    }

                    Health(-1);
                }
                break;

            //弹射板
            case "ejectionLeft":
                // The launch sets both facing and velocity directly: 3.2 sideways and 8.5 up.
                // Update then sees the hero off the ground and treats it as InAir until it lands.
                trans.rotation = Quaternion.Euler(0, 180, 0);
                heroRigidbody.velocity = new Vector2(-3.2f, 8.5f);
                col.GetComponent<Animator>().Play("ejection");
                AchievementEjection01();
                AudioController.Play("ejection");
                break;

            case "ejectionRight":
                trans.rotation = Quaternion.Euler(0, 0, 0);
                heroRigidbody.velocity = new Vector2(3.2f, 8.5f);
                col.GetComponent<Animator>().Play("ejection");
                AchievementEjection01();
                AudioController.Play("ejection");
                break;

            //传送门
            case "doorTransfer":
                trans.DOKill();

                // A slide cut off by the teleport becomes a walk, because the tween that would
                // have ended it is killed above.
                if (heroAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == slideHash)
                    theHeroState = HeroState.Walk;

                // The hero keeps moving the same way it entered. If it came from the right (x at
                // or beyond the door), it is placed 0.5 left of NextPos facing 180. Otherwise it
                // is placed 0.5 right of NextPos facing 0.
                if (trans.position.x >= col.transform.position.x)
                {
                    trans.position = col.transform.GetComponent<DoorTransfer>().NextPos + new Vector2(-0.5f, 0);
                    trans.rotation = Quaternion.Euler(0, 180, 0);
                }
                else
                {
                    trans.position = col.transform.GetComponent<DoorTransfer>().NextPos + new Vector2(0.5f, 0);
                    trans.rotation = Quaternion.Euler(0, 0, 0);
                }

                // Achievements all follow one pattern. The record is loaded, its value is
                // increased by one, and at the first time value reaches maxValue while state is
                // "start", it is marked "complete" and scores once. The record is always saved, so
                // the counter keeps rising after completion.
                DateBase.Date achievement_doorTransfer01 = DateBase.db.SelectKey<DateBase.Date>("dates", "achievement_doorTransfer01");
                achievement_doorTransfer01["value"] = (int)achievement_doorTransfer01["value"] + 1;

                if ((int)achievement_doorTransfer01["value"] >= (int)achievement_doorTransfer01["maxValue"] && achievement_doorTransfer01["state"].ToString() == "start")
                {
                    achievement_doorTransfer01["state"] = "complete";
                    AddScore();

                }


                DateBase.db.Update("dates", achievement_doorTransfer01);

                AudioController.Play("doorTransfer");
                break;

            //机关
            case "mechanism01":
                // The hero is set to Attack and the mechanism's own On handles the effect.
                theHeroState = HeroState.Attack;
                col.GetComponent<Mechanism01>().On();
                break;
        }
    }
    #endregion

    #region 角色方法类
    public bool IsGround()
    {

        // The hero counts as grounded if either line, from its origin to the front or back ground
        // marker, hits a collider on the "Floor" layer. This lets the hero stand on an edge with
        // one foot over empty space.
        if (Physics2D.Linecast(trans.position, hero_v_ground_font.position, 1 << LayerMask.NameToLayer("Floor")) ||
           Physics2D.Linecast(trans.position, hero_v_ground_back.position, 1 << LayerMask.NameToLayer("Floor")))
        {
            return true;
        }

        return false;
    }

    public void TurnAround()
    {
        // Only Walk and InAir respond to a turn. Idle, Run, Slide and Attack ignore it.
        switch (theHeroState)
        {
            case HeroState.Walk:
                // The hero turns around, then slides 0.5 along x over half a second. The slide
                // goes in the direction it was moving before the turn, which is now behind its new
                // facing. OnCompleteSlide restores Walk when the slide ends.
                theHeroState = HeroState.Slide;
                if (trans.rotation == Quaternion.Euler(0, 0, 0))
                {
                    trans.rotation = Quaternion.Euler(0, 180, 0);
                    trans.DOLocalMoveX(trans.position.x + 0.5f, 0.5f).SetEase(Ease.OutCubic).OnComplete(OnCompleteSlide);

                    GameObject effect = Instantiate(effect_hero_slideRight, hero_v_zero.position, Quaternion.identity) as GameObject;
                    // The slide effect is parented to the hero so it moves with the slide.
                    effect.transform.parent = trans;
                }
                else if (trans.rotation == Quaternion.Euler(0, 180, 0))
                {
                    trans.rotation = Quaternion.Euler(0, 0, 0);
                    trans.DOLocalMoveX(trans.position.x - 0.5f, 0.5f).SetEase(Ease.OutCubic).OnComplete(OnCompleteSlide);

                    GameObject effect = Instantiate(effect_hero_slideLeft, hero_v_zero.position, Quaternion.identity) as GameObject;
                    effect.transform.parent = trans;
                }
                break;
            // In the air, only the facing flips. No slide or tween runs, since the movement is
            // left to the rigidbody.
            case HeroState.InAir:
                if (trans.rotation == Quaternion.Euler(0, 0, 0))
                {
                    trans.rotation = Quaternion.Euler(0, 180, 0);
                }
                else if (trans.rotation == Quaternion.Euler(0, 180, 0))
                {
                    trans.rotation = Quaternion.Euler(0, 0, 0);
                }
                break;
        }
    }

    void OnCompleteSlide()
    {
        theHeroState = HeroState.Walk;
    }

    /// <summary>
    /// Flips the facing without changing the state. A rotation that is not exactly 0 or 180 is left
    /// as it is.
    /// </summary>
    public void TurnAroundQuickly()
    {
        if (trans.rotation == Quaternion.Euler(0, 0, 0))
        {
            trans.rotation = Quaternion.Euler(0, 180, 0);
        }
        else if (trans.rotation == Quaternion.Euler(0, 180, 0))
        {
            trans.rotation = Quaternion.Euler(0, 0, 0);
        }

    }

    public void Health(int damage = -1)
    {
        // A negative value counts as a hit. Any zero or positive value is added as healing, with
        // no effects and no cap at HeroLifeMax.
        if (damage < 0)
        {
            IsStar2 = false;

            HeroLifeValue += damage;

            AudioController.Play("hero_pain");

            // The material flashes down to 0.2 opacity and back. There are eight half-cycles of
            // 0.2 s, so about 1.6 s. OnCompleteBehit runs only after the last one, which then
            // restores full opacity and the Player tag.
            trans.GetComponentInChildren<SkinnedMeshRenderer>().material.DOFade(0.2f, 0.2f).OnComplete(OnCompleteBehit).SetLoops(8, LoopType.Yoyo);

            // The hero is untagged for the length of the flash, which makes trap checks skip it.
            // Death is checked after this, so a fatal hit still plays the flash.
            trans.tag = "Untagged";

            // Death triggers at zero or below. With 3 life, three trap hits give 2, 1 and then 0,
            // and HeroDead runs on the third.
            if (HeroLifeValue <= 0)
            {
                HeroDead();
            }
        }
        else
        {
            HeroLifeValue += damage;
        }

        LevelManager.Instance.theLevelUI.RefreshLife(HeroLifeValue);
    }

    void OnCompleteBehit()
    {
        trans.GetComponentInChildren<SkinnedMeshRenderer>().material.DOFade(1.0f, 0.3f);
        trans.tag = "Player";
    }

    void HeroDead()
    {
        // Setting IsGameOver stops Update from moving the hero or changing its animation any
        // further. isAlive blocks the finish door and traps.
        Golbal.IsGameOver = true;
        isAlive = false;
        heroAnimator.Play(dieHash);
        LevelManager.Instance.theLevelUI.OpenGameOverPanel(false);

        DateBase.Date achievement_die1000 = DateBase.db.SelectKey<DateBase.Date>("dates", "achievement_die1000");
        achievement_die1000["value"] = (int)achievement_die1000["value"] + 1;

        if ((int)achievement_die1000["value"] >= (int)achievement_die1000["maxValue"] && achievement_die1000["state"].ToString() == "start")
        {
            achievement_die1000["state"] = "complete";
            AddScore();
        }

        DateBase.db.Update("dates", achievement_die1000);
    }

    void AchievementEjection01()
    {
        // Runs on both left and right launch pads, so every pad use counts toward this
        // achievement.
        DateBase.Date achievement_ejection01 = DateBase.db.SelectKey<DateBase.Date>("dates", "achievement_ejection01");
        achievement_ejection01["value"] = (int)achievement_ejection01["value"] + 1;

        if ((int)achievement_ejection01["value"] >= (int)achievement_ejection01["maxValue"] && achievement_ejection01["state"].ToString() == "start")
        {
            achievement_ejection01["state"] = "complete";
            AddScore();
        }


        DateBase.db.Update("dates", achievement_ejection01);

    }

    void AddScore()
    {
        // Each completed achievement adds a flat 100 to the shared score and saves it at once, read
        // afresh since the record may have changed since Start.
        theCommon = DateBase.db.SelectKey<DateBase.Date>("dates", "common");
        theCommon["score"] = (int)theCommon["score"] + 100;
        DateBase.db.Update("dates", theCommon);
    }

    #endregion

}
