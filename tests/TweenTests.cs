/*
 * Checks that DOTween animations advance as the engine host steps frames: the Basics and Sequences
 * sample components, the quit panel's scale, the tips panel's fade, a level's moving floor and the
 * tutorial text's blink. Each test begins from a fresh host, either with EngineHost.Reset or
 * through Start.InProcess. It then steps time with Start.Frames or further commands and reads
 * transforms, scales or colours. The tests share one global engine, so they rely on the
 * assembly-wide setting in Start.cs that disables test parallelization.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>The DOTween calls animate, through the sample components and the screens.</summary>
	public class TweenTests
	{
		/// <summary>
		/// Time moves in 1/60 s steps, so values are compared within ±0.05 rather than for exact
		/// equality.
		/// </summary>
		static void Near (float expected, float actual)
		{
			Assert.InRange (actual, expected - 0.05f, expected + 0.05f);
		}

		[Fact]
		public void SampleComponentsMoveTheirTargets ()
		{
			EngineHost.Reset ();
			var basics = new GameObject ("basics").AddComponent<Basics> ();
			basics.cubeA = new GameObject ("cubeA").transform;
			basics.cubeB = new GameObject ("cubeB").transform;
			var target = new GameObject ("target").transform;
			// Away from the origin, so that a relative move and an absolute one end apart.
			basics.cubeA.position = basics.cubeB.position = new Vector3 (1, 1, 0);
			target.position = new Vector3 (1, -1, 0);
			new GameObject ("sequences").AddComponent<Sequences> ().target = target;

			// One second in, the Basics tweens have ended: cubeA is at x = -1 and cubeB at y = 3.
			Start.Frames (1);
			Near (-1, basics.cubeA.position.x);
			Near (3, basics.cubeB.position.y);
			Start.Frames (1);
			Near (2, target.position.y);
			Near (5, target.position.x);
			Near (135, target.eulerAngles.y);
			Near (0.2f, target.localScale.y);
			Near (1, basics.cubeA.position.y);
			Near (1, basics.cubeB.position.x);
			Start.Frames (6);
			// Four yoyo loops end where the sequence began.
			Near (1, target.position.x);
			Near (-1, target.position.y);
			Near (1, target.localScale.y);
		}

		[Fact]
		public void QuitPanelScalesOpenAndShut ()
		{
			// Escape on the Main scene opens the quit panel, and 0.5 s lets its scale tween reach
			// 1.
			Start.InProcess (Start.ToMain + "key Escape; wait 0.5", Start.NewFolder ());
			Near (1, Start.Get<RectTransform> ("QuitGamePanel").localScale.x);
			Start.InProcessMore ("call MainUI.CloseQuitGamePanel; wait 0.5");
			Near (0, Start.Get<RectTransform> ("QuitGamePanel").localScale.x);
			Start.InProcessMore ("call MainUI.OpenQuitGamePanel; wait 0.5");
			Near (1, Start.Get<RectTransform> ("QuitGamePanel").localScale.x);
		}

		[Fact]
		public void TipsPanelHidesOnceItsFadeEnds ()
		{
			string save = Start.NewFolder ();
			// Only 0.3 s after HideTips the panel is still active; another 0.3 s finishes the fade
			// and deactivates it.
			Start.InProcess (Start.ToLevelChoose + "call LevelChooseUI.UnlockLevelsGroup 1; call LevelChooseUI.HideTips; wait 0.3", save);
			Assert.True (Start.Get<RectTransform> ("TipsPanel").gameObject.activeSelf);
			Start.Frames (0.3f);
			Assert.False (Player.Program.Find ("TipsPanel").activeSelf);
		}

		[Fact]
		public void MovingFloorGoesBackAndForthAtItsSpeed ()
		{
			string save = Start.NewFolder ();
			Start.InProcess (Start.ToLevelChoose + "call LevelChooseUI.StartGame 29", save);
			// The floor from (6,-9) to (-6,-9) at 2.5 a second: 4.8 s a way, eased in and out.
			Transform floor = null;
			// The level holds several FloorMove clones, so the one at y = -9 is picked by
			// position.
			foreach (var go in EngineHost.Objects)
				if (go.name == "FloorMove(Clone)" && Mathf.Abs (go.transform.position.y + 9) < 0.01f)
					floor = go.transform;
			Near (6, floor.position.x);
			Start.Frames (2.4f);
			// The in-and-out easing is symmetric, so half the 4.8 s trip is half the distance: x
			// goes 6, 0, -6 and then back to 0.
			Near (0, floor.position.x);
			Start.Frames (2.4f);
			Near (-6, floor.position.x);
			Start.Frames (2.4f);
			Near (0, floor.position.x);
		}

		[Fact]
		public void HiddenTutorialTextStopsBlinking ()
		{
			string save = Start.NewFolder ();
			Start.InProcess (Start.ToLevelChoose + "call LevelChooseUI.StartGame 1; wait 1; call LevelTutorial.ClickTutorial; wait 1.5", save);
			// DOKill stopped the endless yoyo fade, so the text stays faded out.
			Near (0, Start.Get<Text> ("TipText").color.a);
		}
	}
}
