/*
 * Sets up a level scene. On Awake it finds the scene's controllers and UI scripts, loads two
 * effect prefabs, resets the global game flags and the gold count, and builds the level chosen by
 * Golbal.LevelID through LevelGenerate. It then finds the hero and its PlayerController and starts
 * the background music. Other scripts reach these references through the public fields on
 * LevelManager.Instance. AddScore later folds the gold collected in the level into the score
 * stored in the "common" record.
 */
using UnityEngine;
using DG.Tweening;

public class LevelManager : MonoSingleton<LevelManager> 
{
    /// <summary>
    /// Each reference below is public so other scripts can read it through LevelManager.Instance,
    /// but it is hidden from the Inspector because Awake assigns every one of them at runtime.
    /// </summary>
    [HideInInspector]
    public LevelGenerate theLevelGenerate;
    [HideInInspector]
    public LevelUI theLevelUI;
    [HideInInspector]
    public Transform theHero;
    [HideInInspector]
    public PlayerController thePlayerController;
    [HideInInspector]
    public InputController theInputController;
    [HideInInspector]
    public LevelChooseUI theLevelChooseUI;
    [HideInInspector]
    public LevelTutorial theLevelTutorial;
    [HideInInspector]
    public Ltad_Level theLtad_Level;
    [HideInInspector]
    public Ltad_Banner theLtad_Banner;
    [HideInInspector]
    public GameObject effect_other_gold;
    [HideInInspector]
    public GameObject effect_other_broken;

    void Awake()
    {
        // theLevelGenerate has to be found here, before the switch below calls its builders.
        theLevelGenerate = GameObject.FindObjectOfType<LevelGenerate>();
        theLevelUI = GameObject.FindObjectOfType<LevelUI>();
        theInputController = GameObject.FindObjectOfType<InputController>();

        theLevelChooseUI = GameObject.FindObjectOfType<LevelChooseUI>();
        theLevelTutorial = GameObject.FindObjectOfType<LevelTutorial>();
        theLtad_Level = GameObject.FindObjectOfType<Ltad_Level>();
        theLtad_Banner = GameObject.FindObjectOfType<Ltad_Banner>();

        // Loaded by path from a Resources folder; the as-cast leaves the field null if nothing is
        // found at that path or if the asset there is not a GameObject.
        effect_other_gold = Resources.Load("effect/other/effect_other_gold", typeof(GameObject)) as GameObject;
        effect_other_broken = Resources.Load("effect/other/effect_other_broken", typeof(GameObject)) as GameObject;

		// Reset on every scene load, so each attempt starts with no gold and with the game neither
		// started nor over.
		Golbal.IsGameStart = false;
		Golbal.IsGameOver = false;
		Golbal.GoldCount = 0;

        // Maps the ID directly to a builder: 0 builds the credits scene, 1 to 45 build the
        // matching InitLevelNNN, and any other value falls to default and builds nothing.
        switch (Golbal.LevelID)
        {
        case 0:
                theLevelGenerate.InitLevelCredits();
                break;
        case 1:
                theLevelGenerate.InitLevel001();
                break;
        case 2:
                theLevelGenerate.InitLevel002();
                break;
        case 3:
                theLevelGenerate.InitLevel003();
                break;
        case 4:
                theLevelGenerate.InitLevel004();
                break;
        case 5:
                theLevelGenerate.InitLevel005();
                break;
        case 6:
                theLevelGenerate.InitLevel006();
                break;
        case 7:
                theLevelGenerate.InitLevel007();
                break;
        case 8:
                theLevelGenerate.InitLevel008();
                break;
        case 9:
                theLevelGenerate.InitLevel009();
                break;
        case 10:
                theLevelGenerate.InitLevel010();
                break;
        case 11:
                theLevelGenerate.InitLevel011();
                break;
        case 12:
                theLevelGenerate.InitLevel012();
                break;
        case 13:
                theLevelGenerate.InitLevel013();
                break;
        case 14:
                theLevelGenerate.InitLevel014();
                break;
        case 15:
                theLevelGenerate.InitLevel015();
                break;
        case 16:
                theLevelGenerate.InitLevel016();
                break;
        case 17:
                theLevelGenerate.InitLevel017();
                break;
        case 18:
                theLevelGenerate.InitLevel018();
                break;
        case 19:
                theLevelGenerate.InitLevel019();
                break;
        case 20:
                theLevelGenerate.InitLevel020();
                break;
        case 21:
                theLevelGenerate.InitLevel021();
                break;
        case 22:
                theLevelGenerate.InitLevel022();
                break;
        case 23:
                theLevelGenerate.InitLevel023();
                break;
        case 24:
                theLevelGenerate.InitLevel024();
                break;
        case 25:
                theLevelGenerate.InitLevel025();
                break;
        case 26:
                theLevelGenerate.InitLevel026();
                break;
        case 27:
                theLevelGenerate.InitLevel027();
                break;
        case 28:
                theLevelGenerate.InitLevel028();
                break;
        case 29:
                theLevelGenerate.InitLevel029();
                break;
        case 30:
                theLevelGenerate.InitLevel030();
                break;
        case 31:
                theLevelGenerate.InitLevel031();
                break;
        case 32:
                theLevelGenerate.InitLevel032();
                break;
        case 33:
                theLevelGenerate.InitLevel033();
                break;
        case 34:
                theLevelGenerate.InitLevel034();
                break;
        case 35:
                theLevelGenerate.InitLevel035();
                break;
        case 36:
                theLevelGenerate.InitLevel036();
                break;
        case 37:
                theLevelGenerate.InitLevel037();
                break;
        case 38:
                theLevelGenerate.InitLevel038();
                break;
        case 39:
                theLevelGenerate.InitLevel039();
                break;
        case 40:
                theLevelGenerate.InitLevel040();
                break;
        case 41:
                theLevelGenerate.InitLevel041();
                break;
        case 42:
                theLevelGenerate.InitLevel042();
                break;
        case 43:
                theLevelGenerate.InitLevel043();
                break;
        case 44:
                theLevelGenerate.InitLevel044();
                break;
        case 45:
                theLevelGenerate.InitLevel045();
                break;
        default:
            break;

        }

        // Looked up only after the switch has run the level's Generate calls, so objects those
        // calls create already exist when these lookups run.
        theHero = GameObject.FindGameObjectWithTag("Player").transform;
        thePlayerController = GameObject.FindObjectOfType<PlayerController> ();

        AudioController.PlayMusic ("musicBG");
    }

    /// <summary>
    /// Reads the "common" record from the "dates" table, adds Golbal.GoldCount to its "score" and
    /// writes the record back; for example, a stored score of 120 with 15 gold becomes 135. Nothing
    /// here clears GoldCount, so each call adds the current count again.
    /// </summary>
    public void AddScore()
    {
        DateBase.Date date = DateBase.db.SelectKey<DateBase.Date>("dates", "common");
        date["score"] = (int)date["score"] + Golbal.GoldCount;
        DateBase.db.Update<DateBase.Date>("dates", date);
    }
}
