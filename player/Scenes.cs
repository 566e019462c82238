// The scenes and prefabs of the game as the Unity editor would hold them: per scene name, the root
// objects with their components, inspector values and the children the scripts look up by name; per
// Resources path and LevelGenerate field, a blank prefab placeholder (no art: 1x1 sprites).
using System;
using System.Linq;
using LeanCloud;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	/// <summary>
	/// Each scene is built in code when it loads: a builder creates root objects, adds components,
	/// fills their public fields where the inspector would, and wires button listeners as OnClick
	/// entries would. The shared prefabs are built once in Prefabs before any scene, then kept in
	/// static fields that the builders read.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Makes Register run only once, so prefabs are not built twice and scene names are not
		/// registered twice.
		/// </summary>
		static bool registered;
		/// <summary>
		/// The AudioController object built in Prefabs, handed to the RunWithEveryWhere of each
		/// scene.
		/// </summary>
		static Transform audioControllerPrefab;

		public static void Register ()
		{
			if (registered)
				return;
			registered = true;
			// Prefabs comes first because Common and FillLevelPrefabs read the static fields it
			// fills; a scene built earlier would get null prefab references.
			Prefabs ();
			// Each builder is kept under the name the scripts pass when loading, as in
			// Application.LoadLevel ("Level").
			EngineHost.RegisterScene ("StartUp", StartUpScene);
			EngineHost.RegisterScene ("Main", MainScene);
			EngineHost.RegisterScene ("Story", StoryScene);
			EngineHost.RegisterScene ("LevelChoose", LevelChooseScene);
			EngineHost.RegisterScene ("Shop", ShopScene);
			EngineHost.RegisterScene ("Achievement", AchievementScene);
			EngineHost.RegisterScene ("Leaderboard", LeaderboardScene);
			EngineHost.RegisterScene ("Level", LevelScene);
		}

		#region building blocks
		/// <summary>
		/// Parents with worldPositionStays false, so the local position stays as created, and sets
		/// the tag only when one is given.
		/// </summary>
		static GameObject Go (string name, Transform parent = null, string tag = null)
		{
			var go = new GameObject (name);
			if (parent != null)
				go.transform.SetParent (parent, false);
			if (tag != null)
				go.tag = tag;
			return go;
		}

		/// <summary>
		/// A fresh object of that name holding one component T, returned so callers can fill its
		/// fields.
		/// </summary>
		static T Add<T> (string name, Transform parent = null) where T : Component
		{
			return Go (name, parent).AddComponent<T> ();
		}

		static RectTransform Rect (string name, Transform parent = null)
		{
			// A UI object: a RectTransform on a fresh object, then parented with its local values
			// kept, as in Go.
			var rect = Go (name).AddComponent<RectTransform> ();
			if (parent != null)
				rect.SetParent (parent, false);
			return rect;
		}

		static T Ui<T> (string name, Transform parent) where T : Component
		{
			// A UI element: a rect of that name under the parent, with component T on it.
			return Rect (name, parent).gameObject.AddComponent<T> ();
		}

		static Text Label (string name, Transform parent, string text = "")
		{
			var label = Ui<Text> (name, parent);
			label.text = text;
			return label;
		}

		static Button Btn (string name, Transform parent, UnityEngine.Events.UnityAction onClick)
		{
			var button = Ui<Button> (name, parent);
			// Registered as a listener, so a click calls the script method the way an inspector
			// OnClick entry would.
			button.onClick.AddListener (onClick);
			return button;
		}

		static Slider SliderWithText (string name, Transform parent, string textName)
		{
			var slider = Ui<Slider> (name, parent);
			// The slider's label is a child named textName, e.g. "starText" on level pages and
			// "Text" on achievements.
			Label (textName, slider.transform);
			return slider;
		}

		/// <summary>RunWithEveryWhere, the banner and the Escape key: in every scene.</summary>
		static void Common (bool banner = true, bool escape = true)
		{
			// Each scene gets its own RunWithEveryWhere, given the one audio controller prefab
			// built in Prefabs; StartUp leaves out only the Escape handler.
			Add<RunWithEveryWhere> ("RunWithEveryWhere").theAudioController = audioControllerPrefab;
			if (banner)
				Add<Ltad_Banner> ("Ltad_Banner");
			if (escape)
				Add<InputEscape> ("InputEscape");
		}
		#endregion

		#region scenes
		static void StartUpScene ()
		{
			var startUp = Add<StartUp> ("StartUp");
			// The StartUp component is set to load Main with a time of 1 and the Test channel.
			startUp.loadName = "Main";
			startUp.time = 1;
			startUp.theChannel = StartUp.ChannelID.Test;
			Common (escape: false);
			var av = Add<AVInitializeBehaviour> ("AVInitializeBehaviour");
			av.gameObject.AddComponent<LeanCloudRegionInit> ();
		}

		static void MainScene ()
		{
			Add<MainManager> ("MainManager");
			var canvas = Rect ("Canvas");
			// MainUI lives on the Canvas, and its fields take the panels built below in place of
			// inspector references.
			var mainUI = canvas.gameObject.AddComponent<MainUI> ();
			mainUI.ButtonBG = Rect ("ButtonBG", canvas);
			// The start button calls MainUI.StartGame, plays the click sound through PlaySound,
			// and takes its label from a localization key.
			var start = Btn ("StartBtn", mainUI.ButtonBG, mainUI.StartGame);
			var sound = start.gameObject.AddComponent<PlaySound> ();
			sound.audioName = "buttonClick";
			Label ("Text", start.transform).gameObject.AddComponent<LocalizedText> ().localizedKey = "Main.开始游戏";
			Btn ("CreditsBtn", mainUI.ButtonBG, mainUI.OpenCredits);
			// Quit opens the confirm panel, where Yes quits and No closes it again.
			var quit = Btn ("QuitBtn", mainUI.ButtonBG, mainUI.OpenQuitGamePanel);
			mainUI.QuitGamePanel = Rect ("QuitGamePanel", canvas);
			Btn ("YesBtn", mainUI.QuitGamePanel, mainUI.QuitGame);
			Btn ("NoBtn", mainUI.QuitGamePanel, mainUI.CloseQuitGamePanel);

			var soundSetup = Add<SoundSetup> ("SoundSetup", canvas);
			soundSetup.musicToggle = Ui<Toggle> ("MusicToggle", soundSetup.transform);
			soundSetup.soundToggle = Ui<Toggle> ("SoundToggle", soundSetup.transform);

			var moreGames = Add<MoreGamesUI> ("MoreGamesUI", canvas);
			moreGames.MoreGamePanel = Rect ("MoreGamePanel", moreGames.transform);
			moreGames.PictureRawImage = Ui<RawImage> ("PictureRawImage", moreGames.MoreGamePanel);
			moreGames.OpenBtn = Ui<Button> ("OpenBtn", moreGames.MoreGamePanel);
			moreGames.CloseBtn = Ui<Button> ("CloseBtn", moreGames.MoreGamePanel);

			// A second listener on Quit shows the quit ad; UnityEvent listeners run in the order
			// added, so the panel opens first.
			quit.onClick.AddListener (Add<Ltad_Main> ("Ltad_Main").ShowQuitGameAD);
			Add<Loom> ("Loom");
			Add<UserManager> ("UserManager");
			Common ();
		}

		static void StoryScene ()
		{
			var canvas = Rect ("Canvas");
			var story = canvas.gameObject.AddComponent<StoryUI> ();
			story.StoryConectPanel = Rect ("StoryConectPanel", canvas);
			// Seven images, StoryImage0 to StoryImage6, under the panel and in that array order.
			story.StoryImages = Enumerable.Range (0, 7).Select (i => Ui<Image> ("StoryImage" + i, story.StoryConectPanel)).ToArray ();
			story.StartBtn = Btn ("StartBtn", canvas, story.StartGame);
			// The continue prompt is a child of the start button.
			story.ContinueText = Label ("ContinueText", story.StartBtn.transform, "点击继续");
			Common ();
		}

		static void LevelChooseScene ()
		{
			Add<LevelChooseManager> ("LevelChooseManager");
			var canvas = Rect ("Canvas");
			var ui = canvas.gameObject.AddComponent<LevelChooseUI> ();
			ui.StarText = Label ("StarText", canvas);
			ui.GemText = Label ("GemText", canvas);

			// Four pages side by side, 2368 apart; LevelScrollGesture moves their parent.
			var pages = Rect ("LevelGroups", canvas);
			// The gesture component sits on LevelGroups itself and moves that same object.
			pages.gameObject.AddComponent<LevelScrollGesture> ().LevelGroup = pages;
			// Page g holds levels firstLevel[g] up to firstLevel[g+1] - 1, so the pages hold 1-5,
			// 6-15, 16-30 and 31-45; the last entry only closes page 3.
			int[] firstLevel = { 1, 6, 16, 31, 46 };
			ui.LevelGroup = new RectTransform[4];
			ui.LevelsToggle = new Toggle[4];
			var pageToggles = Add<ToggleGroup> ("PageToggles", canvas);
			// One slot per level, indexed by level id minus one.
			ui.LevelsBtn = new Button[45];
			for (int g = 0; g < 4; g++) {
				// Copies of the loop variables for the lambdas below; a lambda that captured g or
				// id would see their values after the loop ends, 4 or 46.
				int group = g;
				var page = Rect ("LevelGroup" + g, pages);
				page.anchoredPosition = new Vector2 (2368 * g, 0);
				ui.LevelGroup [g] = page;
				var grid = Rect ("grid", page);
				for (int id = firstLevel [g]; id < firstLevel [g + 1]; id++) {
					int level = id;
					// Each level button starts its own level, e.g. Level12 calls StartGame (12).
					var button = Btn ("Level" + id, grid, () => ui.StartGame (level));
					Label ("Text", button.transform, id.ToString ());
					// Each button has a lock overlay and stars star01 to star04 as named children.
					Rect ("lock", button.transform);
					for (int s = 1; s <= 4; s++)
						Rect ("star0" + s, button.transform);
					ui.LevelsBtn [id - 1] = button;
				}
				// The page-wide lock holds a slider with a starText label and an UnlockBtn for
				// that page's group.
				var locked = Rect ("lock", page);
				SliderWithText ("Slider", locked, "starText");
				Btn ("UnlockBtn", locked, () => ui.UnlockLevelsGroup (group));

				// Page toggles sit on the Canvas, all in one ToggleGroup and all off at start; any
				// change of value calls the page's ToggledObject with that toggle.
				var toggle = Ui<Toggle> ("Toggle" + g, canvas);
				toggle.isOn = false;
				toggle.group = pageToggles;
				var shown = page.gameObject.AddComponent<ToggledObject> ();
				toggle.onValueChanged.AddListener (on => shown.OnToggle (toggle));
				ui.LevelsToggle [g] = toggle;
			}

			// The tips panel has a background, a content block with text, a submit button with no
			// listener set here, and a cancel button that hides the tips.
			ui.TipsPanel = Rect ("TipsPanel", canvas);
			ui.TipsBG = Ui<Image> ("TipsBG", ui.TipsPanel);
			ui.TipsConect = Rect ("TipsConect", ui.TipsPanel);
			ui.TipsText = Label ("TipsText", ui.TipsConect);
			ui.TipsSubmitBtn = Ui<Button> ("TipsSubmitBtn", ui.TipsConect);
			Btn ("TipsCancelBtn", ui.TipsConect, ui.HideTips);

			// Navigation buttons on the Canvas, each calling the LevelChooseUI method for its
			// target.
			Btn ("ReturnBtn", canvas, ui.ReturnToMain);
			Btn ("AchievementBtn", canvas, ui.OpenAchievement);
			Btn ("ShopBtn", canvas, ui.OpenShop);
			Btn ("StoryBtn", canvas, ui.LoadStory);
			Btn ("LeaderboardBtn", canvas, ui.LoadLeaderboard);
			Add<Loom> ("Loom");
			Common ();
		}

		static void ShopScene ()
		{
			Add<ShopManager> ("ShopManager");
			var canvas = Rect ("Canvas");
			var ui = canvas.gameObject.AddComponent<ShopUI> ();
			ui.Title = Rect ("Title", canvas);
			ui.GemText = Label ("GemText", canvas);
			for (int i = 1; i <= 3; i++) {
				// Gem1Btn to Gem3Btn call BuyGem with 1, 2 and 3; type copies i for the lambda, as
				// on the level pages.
				int type = i;
				Btn ("Gem" + i + "Btn", canvas, () => ui.BuyGem (type));
			}
			// ChangeTrans is the button's transform, and a click on it calls ChangeGemToLife.
			ui.ChangeTrans = Btn ("ChangeTrans", canvas, ui.ChangeGemToLife).transform;
			ui.ChangeText = Label ("ChangeText", canvas);
			Btn ("ReturnBtn", canvas, ui.ReturnToLevelChoose);
			Add<IABAndroidUI> ("IABAndroidUI");
			Common ();
		}

		/// <summary>
		/// Thirteen achievement ids; each becomes a child of Achievements with that name, in the
		/// order of ui.Achievements.
		/// </summary>
		static readonly string[] achievementNames = {
			"ktplay", "complete15", "complete30", "complete45", "killMonster01", "ejection01", "brokenBox01",
			"doorTransfer01", "die1000", "enterShop1000", "getAllGold", "getAllTimeStars", "getAllStars"
		};

		static void AchievementScene ()
		{
			// A Main Camera tagged MainCamera, as in the Level scene.
			Add<Camera> ("Main Camera").tag = "MainCamera";
			var canvas = Rect ("Canvas");
			var ui = canvas.gameObject.AddComponent<AchievementUI> ();
			ui.Title = Rect ("Title", canvas);
			ui.EffectEndPos = Rect ("EffectEndPos", canvas);
			ui.EffectEndPos.position = new Vector3 (4, 3, 0);
			var list = Rect ("Achievements", canvas);
			// Each item has slot/reward/Text for its reward, a progress slider with a Text label,
			// and a getBtn calling GetReward with the item's id.
			ui.Achievements = achievementNames.Select (name => {
				var item = Rect (name, list);
				Label ("Text", Rect ("reward", Rect ("slot", item)));
				SliderWithText ("progress", item, "Text");
				Btn ("getBtn", item, () => ui.GetReward (name));
				return (Transform)item;
			}).ToArray ();
			Btn ("ReturnBtn", canvas, ui.ReturnToLevelChoose);
			Common ();
		}

		static void LeaderboardScene ()
		{
			var canvas = Rect ("Canvas");
			var ui = canvas.gameObject.AddComponent<LeaderboardUI> ();
			var rows = Rect ("Rows", canvas);
			// Thirty rows, Rank1 to Rank30, each with name and score labels, in rank order in
			// UserArry.
			ui.UserArry = Enumerable.Range (1, 30).Select (i => {
				var row = Rect ("Rank" + i, rows);
				Label ("name", row);
				Label ("score", row);
				return (Transform)row;
			}).ToArray ();
			// The player's own row also has a rank label.
			ui.UserSelf = Rect ("UserSelf", canvas);
			Label ("name", ui.UserSelf);
			Label ("score", ui.UserSelf);
			Label ("rank", ui.UserSelf);
			Btn ("ReturnBtn", canvas, ui.ReturnToMain);

			// The rename panel holds the new name's label plus submit and close buttons; RenameBtn
			// on the Canvas opens it.
			var rename = Add<Rename> ("Rename", canvas);
			rename.RenamePanel = Rect ("RenamePanel", rename.transform);
			rename.UserNewName = Label ("UserNewName", rename.RenamePanel);
			Btn ("SubmitBtn", rename.RenamePanel, rename.SubmitPlayerName);
			Btn ("CloseBtn", rename.RenamePanel, rename.CloseRenamePanel);
			Btn ("RenameBtn", canvas, rename.OpenRenamePanel);
			Add<Loom> ("Loom");
			Common ();
		}

		static void LevelScene ()
		{
			Add<LevelManager> ("LevelManager");
			var generate = Add<LevelGenerate> ("LevelGenerate");
			// Map is the parent for what LevelGenerate lays out; its prefab fields come from the
			// static references filled by Prefabs.
			generate.MapParent = Go ("Map").transform;
			FillLevelPrefabs (generate);

			var canvas = Rect ("Canvas");
			var ui = canvas.gameObject.AddComponent<LevelUI> ();
			ui.LifeText = Label ("LifeText", canvas);
			ui.GoldText = Label ("GoldText", canvas);
			ui.TimeText = Label ("TimeText", canvas);
			ui.WinPanel = Rect ("WinPanel", canvas).gameObject;
			// Star1 to Star4 under WinPanel, in the order OpenGameOverPanel sets them from its
			// four checks.
			ui.WinStars = Enumerable.Range (1, 4).Select (i => Rect ("Star" + i, ui.WinPanel.transform).gameObject).ToArray ();
			Label ("Text", ui.WinPanel.transform, "胜利");
			Btn ("MenuBtn", ui.WinPanel.transform, ui.ReturnToLevelChoose);
			ui.LosePanel = Rect ("LosePanel", canvas).gameObject;
			Label ("Text", ui.LosePanel.transform, "失败");
			// RestartBtn sits under both the lose and pause panels, and MenuBtn under all three,
			// so Find needs a path such as "LosePanel/RestartBtn" to pick one.
			Btn ("RestartBtn", ui.LosePanel.transform, ui.Restart);
			Btn ("MenuBtn", ui.LosePanel.transform, ui.ReturnToLevelChoose);
			ui.PausePanel = Rect ("PausePanel", canvas).gameObject;
			Label ("Text", ui.PausePanel.transform, "暂停");
			Btn ("ResumeBtn", ui.PausePanel.transform, ui.ClosePausePanel);
			Btn ("RestartBtn", ui.PausePanel.transform, ui.Restart);
			Btn ("MenuBtn", ui.PausePanel.transform, ui.ReturnToLevelChoose);

			Ui<InputController> ("Input", canvas);
			var tutorial = Add<LevelTutorial> ("LevelTutorial", canvas);
			tutorial.TutorialPanel = Rect ("TutorialPanel", tutorial.transform);
			tutorial.MaskImage = Ui<Image> ("MaskImage", tutorial.TutorialPanel);
			// A Button added to the mask image makes a click on it advance the tutorial.
			tutorial.MaskImage.gameObject.AddComponent<Button> ().onClick.AddListener (tutorial.ClickTutorial);
			tutorial.TextBG = Rect ("TextBG", tutorial.TutorialPanel);
			tutorial.TipText = Label ("TipText", tutorial.TextBG);

			Add<Ltad_Level> ("Ltad_Level");
			var camera = Add<Camera> ("Main Camera");
			camera.tag = "MainCamera";
			// The camera stands at z -10.
			camera.transform.position = new Vector3 (0, 0, -10);
			camera.gameObject.AddComponent<CameraController> ();
			Common ();
		}
		#endregion

		#region prefabs
		/// <summary>
		/// A blank prefab: on the Floor layer when floor is set, a SpriteRenderer unless sprite is
		/// false, and a BoxCollider2D when collider or trigger is set, which is a trigger only for
		/// trigger; trigger: true alone gives a trigger box.
		/// </summary>
		static GameObject Prefab (string name, string tag = null, bool collider = false, bool trigger = false, bool floor = false, bool sprite = true)
		{
			var go = Go (name, null, tag);
			if (floor)
				go.layer = LayerMask.NameToLayer ("Floor");
			if (sprite)
				go.AddComponent<SpriteRenderer> ();
			if (collider || trigger)
				go.AddComponent<BoxCollider2D> ().isTrigger = trigger;
			return go;
		}

		static GameObject Child (GameObject parent, string name, float x = 0, float y = 0)
		{
			var child = Go (name, parent.transform);
			// Placed at local (x, y, 0) under its prefab.
			child.transform.localPosition = new Vector3 (x, y, 0);
			return child;
		}

		static GameObject Effect (string path, string tag = null, bool trigger = false, float life = 1)
		{
			// Named after the last path segment, so "effect/hero/effect_hero_landing" gives
			// "effect_hero_landing"; it has no sprite, carries DestroyObject with time life (1
			// unless given), and is registered under the full path.
			var effect = Prefab (path.Substring (path.LastIndexOf ('/') + 1), tag, trigger: trigger, sprite: false);
			effect.AddComponent<DestroyObject> ().time = life;
			EngineHost.RegisterResource (path, effect);
			return effect;
		}

		/// <summary>
		/// Prefab references filled once by Prefabs and handed to each Level scene by
		/// FillLevelPrefabs.
		/// </summary>
		static Transform hero, monster, box, fire01, fire02, ejection, doorUp, doorDown, mechanismController;
		static Transform[] wallBGs, floorNormals, zhuangShi;
		static Transform wallSide, tutorial, floorGround, gold, spike, floorFragile, floorMove, mechanismFloor, sawFloor, sawGear, wall, doorStart, doorEnd;

		static void Prefabs ()
		{
			// BuildingAssets stays set for the whole build and is cleared in finally, even when a
			// step throws.
			EngineHost.BuildingAssets = true;
			try {
				// The audio controller is kept only as a reference for Common and is not
				// registered as a resource.
				var audio = Go ("AudioController");
				audio.AddComponent<AudioController> ();
				audioControllerPrefab = audio.transform;

				// The tip and dialog prefabs are registered under the resource paths tip/Tips and
				// tip/TipsDialog, with their named children.
				var tips = Rect ("Tips");
				var bg = Ui<Image> ("bg", tips);
				Label ("Text", bg.transform);
				EngineHost.RegisterResource ("tip/Tips", tips.gameObject);
				var dialog = Rect ("TipsDialog");
				var dialogBG = Rect ("bg", dialog);
				Ui<Button> ("submitBtn", dialogBG);
				Ui<Button> ("cancelBtn", dialogBG);
				Ui<Image> ("costType", dialogBG);
				Label ("price", dialogBG);
				Label ("Text", dialogBG);
				EngineHost.RegisterResource ("tip/TipsDialog", dialog.gameObject);
				// Only the Loading label is kept from this call, so its parent is what gets
				// registered.
				EngineHost.RegisterResource ("loading/Loading", Label ("Loading", Rect ("Loading"), "Loading...").transform.parent.gameObject);
				foreach (var name in new[] { "gem", "gold", "life" })
					EngineHost.RegisterResource ("ui/common/" + name, Prefab (name));

				// Hero effects: the two attack effects are triggers tagged heroAttack, and the
				// others get no tag and no collider.
				foreach (var name in new[] { "slideLeft", "slideRight", "landing", "getGold" })
					Effect ("effect/hero/effect_hero_" + name);
				Effect ("effect/hero/effect_hero_attackLeft", "heroAttack", true);
				Effect ("effect/hero/effect_hero_attackRight", "heroAttack", true);
				foreach (var name in new[] { "effect_other_floorFragile", "effect_other_gold", "effect_other_broken" })
					Effect ("effect/other/" + name);
				// The fire02 effect lasts 10 and the reward01 UI effect 6; the rest use the
				// default of 1.
				Effect ("effect/other/effect_item_fire02", "trap", true, 10);
				Effect ("effect/other/effect_monster_attackLeft", "trap", true);
				Effect ("effect/other/effect_monster_attackRight", "trap", true);
				Effect ("effect/ui/effect_ui_unlockLevel");
				Effect ("effect/ui/effect_ui_reward01", life: 6);
				Effect ("effect/ui/effect_ui_reward02");

				// The hero is tagged Player with a solid box; v_ground_font and v_ground_back sit
				// 1.2 below and 0.3 to either side, v_zero sits 1 below, and v_hit sits 0.6 ahead.
				var h = Prefab ("Hero", "Player", collider: true);
				h.AddComponent<Rigidbody2D> ();
				h.AddComponent<PlayerController> ();
				Child (h, "v_ground_font", 0.3f, -1.2f);
				Child (h, "v_ground_back", -0.3f, -1.2f);
				Child (h, "v_zero", 0, -1);
				Child (h, "v_hit", 0.6f, 0);
				// The model child carries Animator, HeroAnimationEvent and a SkinnedMeshRenderer.
				var heroModel = Child (h, "model");
				heroModel.AddComponent<Animator> ();
				heroModel.AddComponent<HeroAnimationEvent> ();
				heroModel.AddComponent<SkinnedMeshRenderer> ();
				hero = h.transform;

				var m = Prefab ("Monster", "monster", collider: true);
				m.AddComponent<Rigidbody2D> ();
				var mc = m.AddComponent<MonsterController> ();
				// The monster walks at speed 1, runs at 2 and has 2 lives, with v_hit ahead and
				// v_ground below.
				mc.walkSpeed = 1;
				mc.runSpeed = 2;
				mc.Life = 2;
				Child (m, "v_hit", 0.6f, 0);
				Child (m, "v_ground", 0, -1.2f);
				var monsterModel = Child (m, "model");
				monsterModel.AddComponent<Animator> ();
				monsterModel.AddComponent<MonsterEvent> ();
				monsterModel.AddComponent<SkinnedMeshRenderer> ();
				monster = m.transform;

				var b = Prefab ("Box", "box", collider: true);
				b.AddComponent<Box> ();
				Child (b, "model").AddComponent<Animator> ();
				box = b.transform;

				// Fire01Trap is a trigger tagged trap with a particle child and three numbered
				// children.
				var f1 = Prefab ("Fire01Trap", "trap", trigger: true);
				f1.AddComponent<Fire01Trap> ();
				Child (f1, "effect_fire").AddComponent<ParticleSystem> ();
				Child (f1, "1");
				Child (f1, "2");
				Child (f1, "3");
				fire01 = f1.transform;

				// Fire02Trap has no tag and no collider, only a v_attack point one unit to its
				// left and the same numbered children.
				var f2 = Prefab ("Fire02Trap");
				f2.AddComponent<Fire02Trap> ();
				Child (f2, "v_attack", -1, 0);
				Child (f2, "1");
				Child (f2, "2");
				Child (f2, "3");
				fire02 = f2.transform;

				// Ejection is an untagged trigger with an Animator.
				var e = Prefab ("Ejection", trigger: true);
				e.AddComponent<Animator> ();
				ejection = e.transform;

				// The up and down transfer doors share the doorTransfer tag and the DoorTransfer
				// script.
				var up = Prefab ("DoorTransferUp", "doorTransfer", trigger: true);
				up.AddComponent<DoorTransfer> ();
				doorUp = up.transform;
				var down = Prefab ("DoorTransferDown", "doorTransfer", trigger: true);
				down.AddComponent<DoorTransfer> ();
				doorDown = down.transform;

				// The mechanism controller is a trigger tagged mechanism01, with children
				// controller, off and on.
				var mech = Prefab ("Mechanism01_controller", "mechanism01", trigger: true);
				mech.AddComponent<Mechanism01> ();
				Child (mech, "controller");
				Child (mech, "off");
				Child (mech, "on");
				mechanismController = mech.transform;

				// Three wall backgrounds, two normal floors on the Floor layer, and sixteen
				// decorations, ZhuangShi0 to ZhuangShi15.
				wallBGs = Enumerable.Range (1, 3).Select (i => Prefab ("WallBG" + i).transform).ToArray ();
				floorNormals = Enumerable.Range (1, 2).Select (i => Prefab ("FloorNormal" + i, collider: true, floor: true).transform).ToArray ();
				zhuangShi = Enumerable.Range (0, 16).Select (i => Prefab ("ZhuangShi" + i).transform).ToArray ();
				wallSide = Prefab ("WallSide", "wallSide", collider: true).transform;
				tutorial = Prefab ("Tutorial", "tutorial", trigger: true).transform;
				floorGround = Prefab ("FloorGround", collider: true, floor: true).transform;
				// LevelGenerate lays 10 ground tiles side by side from x -14 to the right wall.
				floorGround.localScale = new Vector3 (2.8f, 1, 1);
				gold = Prefab ("Gold", "gold", trigger: true).transform;
				// SpikeTrap, SawtoothFloor and SawtoothGear are triggers tagged trap; the floor
				// pieces all go on the Floor layer.
				spike = Prefab ("SpikeTrap", "trap", trigger: true).transform;
				floorFragile = Prefab ("FloorFragile", "floorFragile", collider: true, floor: true).transform;
				floorMove = Prefab ("FloorMove", collider: true, floor: true).transform;
				mechanismFloor = Prefab ("Mechanism01_floor", collider: true, floor: true).transform;
				sawFloor = Prefab ("SawtoothFloor", "trap", trigger: true).transform;
				sawGear = Prefab ("SawtoothGear", "trap", trigger: true).transform;
				// Wall and WallSide share the wallSide tag, each with a solid box.
				wall = Prefab ("Wall", "wallSide", collider: true).transform;
				doorStart = Prefab ("DoorStart").transform;
				// DoorStart has neither tag nor collider, while DoorEnd is a trigger tagged
				// doorEnd.
				doorEnd = Prefab ("DoorEnd", "doorEnd", trigger: true).transform;
			} finally {
				EngineHost.BuildingAssets = false;
			}
		}

		/// <summary>
		/// Fills a new LevelGenerate's prefab fields with the shared references; Monsters is a
		/// one-element array holding the single monster prefab.
		/// </summary>
		static void FillLevelPrefabs (LevelGenerate g)
		{
			g.WallBGs = wallBGs;
			g.WallSide = wallSide;
			g.Tutorial = tutorial;
			g.FloorGround = floorGround;
			g.FloorNormals = floorNormals;
			g.Gold = gold;
			g.Box = box;
			g.SpikeTrap = spike;
			g.Fire01Trap = fire01;
			g.Fire02Trap = fire02;
			g.Ejection = ejection;
			g.DoorTransferUp = doorUp;
			g.DoorTransferDown = doorDown;
			g.Monsters = new[] { monster };
			g.FloorFragile = floorFragile;
			g.FloorMove = floorMove;
			g.Mechanism01_controller = mechanismController;
			g.Mechanism01_floor = mechanismFloor;
			g.SawtoothFloor = sawFloor;
			g.SawtoothGear = sawGear;
			g.Wall = wall;
			g.DoorStart = doorStart;
			g.DoorEnd = doorEnd;
			g.Hero = hero;
			g.ZhuangShi = zhuangShi;
		}
		#endregion
	}
}
