/*
 * Drives the game's movement and fade components, the BGM singleton and a land frame with
 * Engine.Run or Engine.Step. The tests check midway values, end values and how often end callbacks
 * or messages fire. Line gives linear curves, so the expected midway values are plain arithmetic.
 * HDLxMove is the exception: nothing runs it, so its test steps the engine and calls GoUpdate
 * itself.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MotionTests : EngineTest
	{
		/// <summary>
		/// Both keys have slope 1, so the curve returns t for any t from 0 to 1. The value at a
		/// fraction of a run equals that fraction.
		/// </summary>
		static AnimationCurve Line()
		{
			return new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
		}

		[Fact]
		public void SmoothMoveFromItsViewEasesItsRootOntoTheTargetAndStops()
		{
			GameObject view = (GameObject)Resources.Load("SmoothMove");
			SmoothMove move = ((GameObject)Object.Instantiate(view)).GetComponent<SmoothMove>();
			Transform body = move.transform.Find("Body");
			Assert.Same(body.gameObject, move.TRoot);

			Engine.Run(0.1f);
			// After 0.1 s the body is partway to the view's target x of 3: the easing has started
			// but not finished.
			Assert.InRange(body.localPosition.x, 0.1f, 2.9f);
			Engine.Run(1f);

			Assert.False(move.Act);
			Assert.True(new Vector3(3f, 2f, 0f) == body.localPosition);
		}

		[Fact]
		public void TrackTransformFollowsItsCurvesToThePointAndCallsBackOnce()
		{
			GameObject go = new GameObject("Mover");
			TrackTransform track = go.AddComponent<TrackTransform>();
			track.TRoot = new GameObject("Root");
			track.TRoot.transform.localPosition = new Vector3(1f, 0f, 0f);
			track.TrackX = Line();
			track.TrackY = Line();
			track.TrackZ = Line();
			int calls = 0;
			track.ActionOverCall.TempLink(() => calls++);

			track.Launch(new Vector3(4f, 2f, 0f));
			Engine.Run(0.5f);
			// At 0.5 s the root lies halfway from (1,0,0) to (4,2,0): 1 + 0.5 × 3 = 2.5 and 0 +
			// 0.5 × 2 = 1.
			Assert.True(new Vector3(2.5f, 1f, 0f) == track.TRoot.transform.localPosition);

			Engine.Run(0.6f);
			Assert.True(new Vector3(4f, 2f, 0f) == track.TRoot.transform.localPosition);
			Assert.Equal(1, calls);

			// The TempLink handler fires for one run only, so a second full run leaves calls at 1.
			track.Launch(new Vector3(0f, 0f, 0f));
			Engine.Run(1.1f);
			Assert.Equal(1, calls);
		}

		/// <summary>
		/// Counts the "ScaleOver" messages sent by TrackScale. When Restart is set, it is cleared
		/// before Go is called, so the message can start only one extra run.
		/// </summary>
		public class Receiver : MonoBehaviour
		{
			public int Done;
			public TrackScale Restart;

			void ScaleOver()
			{
				Done++;
				if (Restart != null)
				{
					TrackScale scale = Restart;
					Restart = null;
					scale.Go(0.5f);
				}
			}
		}

		[Fact]
		public void TrackScaleScalesAlongItsCurvesAndSendsItsMessageAtTheEnd()
		{
			GameObject go = new GameObject("Scaler");
			TrackScale scale = go.AddComponent<TrackScale>();
			scale.TRoot = go.transform;
			scale.TrackX = Line();
			scale.TrackY = Line();
			scale.TrackZ = Line();
			scale.mValueX = scale.mValueY = scale.mValueZ = 2f;
			Receiver receiver = new GameObject("Receiver").AddComponent<Receiver>();
			scale.WhenOverCall = receiver.gameObject;
			scale.Msg = "ScaleOver";

			scale.Go(0.5f);
			Engine.Run(0.24f);
			// With a 0.5 s run, 0.24 s puts the curve at 0.48. Times the value 2, that gives a
			// scale of about 0.96, hence the 0.95–0.97 range.
			Assert.InRange(go.transform.localScale.x, 0.95f, 0.97f);
			Assert.Equal(0, receiver.Done);

			Engine.Run(0.3f);
			Assert.Equal(1, receiver.Done);
			Assert.False(scale.IsAction);

			// A receiver's Go from the end message starts a new run.
			receiver.Restart = scale;
			scale.Go(0.5f);
			// By 0.54 s the first run has ended and sent message 2, and the run its Go started is
			// still active. The next 0.54 s ends that run with message 3 and no further restart.
			Engine.Run(0.54f);
			Assert.Equal(2, receiver.Done);
			Assert.True(scale.IsAction);
			Engine.Run(0.54f);
			Assert.Equal(3, receiver.Done);
			Assert.False(scale.IsAction);
		}

		[Fact]
		public void TColorShowFadesTheTextureInAndHideFadesItOut()
		{
			GameObject go = new GameObject("Fader");
			TColor fade = go.AddComponent<TColor>();
			fade.ICON = go.AddComponent<UITexture>();
			fade.ICON.color = new Color(0.2f, 0.4f, 0.6f, 0f);
			fade.TrackAlpha = Line();
			fade.AlphaValue = 0.8f;

			fade.Show();
			Engine.Run(1.1f);
			// Show raises only the alpha, from 0 to AlphaValue 0.8, and leaves the red, green and
			// blue values unchanged.
			Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.8f), fade.ICON.color);
			Assert.False(fade.IsAction);

			fade.Hide();
			Engine.Run(1.1f);
			Assert.Equal(0f, fade.ICON.color.a);
		}

		[Fact]
		public void HDLxMoveEasesOutAndEndsOnItsPoint()
		{
			Transform root = new GameObject("Root").transform;
			HDLxMove move = new HDLxMove();
			move.Move(ref root, new Vector3(10f, 0f, 0f));
			// The loop is capped at 100 frames, so a move that never ends fails the test instead
			// of hanging it.
			for (int i = 0; i < 100 && move.Action; i++)
			{
				Engine.Step();
				move.GoUpdate();
			}
			Assert.False(move.Action);
			Assert.Equal(10f, root.localPosition.x, 3);
		}
		[Fact]
		public void TweenModelAlphaFadeInLeavesTheModelShownAndFadeOutHidesIt()
		{
			GameObject model = new GameObject("Model");
			SkinnedMeshRenderer render = model.AddComponent<SkinnedMeshRenderer>();
			GameObject go = new GameObject("Tween");
			// The object is inactive when the component is added, so Unity delays the component's
			// Awake until SetActive(true), after Target has been set.
			go.SetActive(false);
			TweenModelAlpha tween = go.AddComponent<TweenModelAlpha>();
			tween.Target = model;
			go.SetActive(true);

			tween.Play(TweenModelAlpha.FadeMode.FadeIn);
			Engine.Run(1.1f);
			Assert.True(model.activeSelf);
			Assert.Equal(1f, render.material.color.a);

			tween.Play(TweenModelAlpha.FadeMode.FadeOut);
			Engine.Run(1.1f);
			Assert.False(model.activeSelf);
		}

		[Fact]
		public void BGMPlayedWhileAStopFadesKeepsPlayingAtFullVolume()
		{
			BGM bgm = HxSingleMono<BGM>.Ins;
			bgm.Play("PVE_Main_BGM");
			bgm.Stop();
			Engine.Run(0.5f);
			// Play arrives while Stop's fade-out is still running. After 3 s the new clip must be
			// playing at volume 1, not at a faded level.
			bgm.Play("Boss_BGM");
			Engine.Run(3f);

			Assert.True(bgm.Source.isPlaying);
			Assert.Equal(1f, bgm.Source.volume);
			Assert.Equal("Boss_BGM", bgm.Source.clip.name);

			bgm.Stop();
			Engine.Run(2.1f);
			Assert.False(bgm.Source.isPlaying);
		}

		[Fact]
		public void LandFrameLoadsItsLandModelOnceEvenWhenTheLKeyAsksAgain()
		{
			GameObject frame = (GameObject)Object.Instantiate(Resources.Load("Hry/Map/Frame/Frame_CJ1001"));
			Engine.Step();
			// Pressing L asks the frame to load its land again. The count of children named CJ1001
			// must still be 1.
			Input.PressKey(KeyCode.L);
			Engine.Step();
			Engine.Step();

			int lands = 0;
			foreach (Transform child in frame.transform)
				if (child.name == "CJ1001") lands++;
			Assert.Equal(1, lands);
		}
	}
}
