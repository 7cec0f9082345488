/*
 * Drives each action the way the host does. A GameObject gets the NGUI or Unity component the
 * action works on, and Start enters a state of one or more actions, which runs their OnEnter at
 * once. Tests of per-frame behaviour then call Update, setting Time.deltaTime first where the
 * action reads it. The assertions read component fields, the actions' output variables, Finished
 * and the LastEvent the state machine recorded. Time.deltaTime and Localization.language are
 * static, so their values carry over from one test to the next.
 */
using System.Collections.Generic;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

public class ActionTests
{
	// Enters one state on owner, as the host does.
	static Fsm Start(GameObject owner, params FsmStateAction[] actions)
	{
		// No Reset is called, so each action keeps only what its object initializer set. The Fsm
		// sets each action's Fsm field and calls OnEnter in the given order.
		Fsm fsm = new Fsm { Owner = owner };
		fsm.Start(actions);
		return fsm;
	}

	static GameObject Child(GameObject parent)
	{
		GameObject child = new GameObject();
		// Parenting through the transform adds the child to the parent's child list, which
		// UIGrid.Reposition and ParticleSystem's child walk iterate.
		child.transform.parent = parent.transform;
		return child;
	}

	[Fact]
	public void ResetScrollViewGoesBackToStart()
	{
		GameObject go = new GameObject();
		// The start position must be set before AddComponent, because UIScrollView records it in
		// Awake. The later move to (9, 9) is what the action has to undo, bringing y back to 2.
		go.transform.localPosition = new Vector3(1f, 2f, 0f);
		go.AddComponent<UIScrollView>();
		go.transform.localPosition = new Vector3(9f, 9f, 0f);
		NGUIResetScrollView action = new NGUIResetScrollView();
		Start(go, action);
		Assert.Equal(2f, go.transform.localPosition.y);
		Assert.True(action.Finished);
	}

	[Fact]
	public void ClockCountdownStepsDownAndSendsEvent()
	{
		GameObject go = new GameObject();
		UILabel label = go.AddComponent<UILabel>();
		// Expected trace with 0.75 s frames: 2 - 0.75 = 1.25 shows 00:01, then 0.5 shows 00:00,
		// and the third frame (-0.25) leaves 00:00 and finishes.
		NguiClockCountdown clock = new NguiClockCountdown { time = 2f, finishEvent = new FsmEvent("DONE") };
		Fsm fsm = Start(go, clock);
		Time.deltaTime = 0.75f;
		List<string> shown = new List<string>();
		for (int frame = 0; frame < 3; frame++)
		{
			// This is checked before each Update, so the event must not be sent on entry or after
			// the first two frames, only on the third.
			Assert.Null(fsm.LastEvent);
			fsm.Update();
			shown.Add(label.text);
		}
		Assert.Equal(new[] { "00:01", "00:00", "00:00" }, shown);
		Assert.True(clock.Finished);
		Assert.Equal("DONE", fsm.LastEvent.Name);
	}

	[Fact]
	public void ClockCountdownWithoutTimeOrByRealTime()
	{
		GameObject go = new GameObject();
		UILabel label = go.AddComponent<UILabel>();
		label.text = "idle";
		// A zero time finishes during OnEnter and sends the event without writing the label, so
		// the preset idle text survives.
		NguiClockCountdown none = new NguiClockCountdown { time = 0f, finishEvent = new FsmEvent("DONE") };
		Fsm fsm = Start(go, none);
		Assert.True(none.Finished);
		Assert.Equal("DONE", fsm.LastEvent.Name);
		Assert.Equal("idle", label.text);

		NguiClockCountdown real = new NguiClockCountdown { time = 90.5f, realTime = true };
		fsm = Start(go, real);
		// This deltaTime would end a game-time countdown at once. With realTime the action must
		// ignore it: 90.5 s less the few real milliseconds since entry is still shown as 01:30.
		Time.deltaTime = 100f;
		fsm.Update();
		Assert.Equal("01:30", label.text);
		Assert.False(real.Finished);
	}

	[Fact]
	public void EnableDraggablePanelOnlyFinishes()
	{
		NguiEnableDraggablePanel action = new NguiEnableDraggablePanel();
		// There is no owner at all, so the action must finish in OnEnter without touching any
		// component.
		Start(null, action);
		Assert.True(action.Finished);
	}

	[Fact]
	public void SetAndGetCheckbox()
	{
		GameObject go = new GameObject();
		UIToggle toggle = go.AddComponent<UIToggle>();
		Start(go, new NguiSetCheckbox { set = true });
		Assert.True(toggle.value);
		// The output starts false, so the assertion passes only if the action copied the toggle's
		// true value.
		NguiGetCheckbox get = new NguiGetCheckbox { result = false };
		Start(go, get);
		Assert.True(get.result.Value);
	}

	[Fact]
	public void SetAndGetPopupSelection()
	{
		GameObject go = new GameObject();
		UIPopupList popup = go.AddComponent<UIPopupList>();
		Start(go, new NguiSetPopupSelection { selection = "Hard" });
		Assert.Equal("Hard", popup.value);
		NguiGetPopuplistSelection get = new NguiGetPopuplistSelection { selection = "" };
		Start(go, get);
		Assert.Equal("Hard", get.selection.Value);
	}

	[Fact]
	public void SetAndGetSliderValue()
	{
		GameObject go = new GameObject();
		UISlider slider = go.AddComponent<UISlider>();
		NguiSetSliderValue set = new NguiSetSliderValue { value = 0.25f };
		Start(go, set);
		Assert.Equal(0.25f, slider.value);
		NguiGetSliderValue get = new NguiGetSliderValue { value = 0f };
		Start(go, get);
		Assert.Equal(0.25f, get.value.Value);
		Assert.True(set.Finished && get.Finished);
	}

	[Fact]
	public void EveryFrameFollowsChanges()
	{
		GameObject go = new GameObject();
		UISlider slider = go.AddComponent<UISlider>();
		UISprite sprite = go.AddComponent<UISprite>();
		GameObject other = new GameObject();
		UISlider otherSlider = other.AddComponent<UISlider>();
		NguiSetSliderValue set = new NguiSetSliderValue { value = 0.1f, everyFrame = true };
		// This getter targets another GameObject through FsmOwnerDefault, while the other three
		// actions fall back to the owner go.
		NguiGetSliderValue get = new NguiGetSliderValue { NGUIGameObject = new FsmOwnerDefault { GameObject = other }, value = 0f, everyFrame = true };
		NguiSetSpriteFillAmount fill = new NguiSetSpriteFillAmount { spriteFillAmount = 0.1f, everyFrame = true };
		RotateTodirection rotate = new RotateTodirection { direction = new Vector3(0f, 1f, 0f), everyFrame = true };
		Fsm fsm = Start(go, set, get, fill, rotate);
		// The inputs change after entry, so the checks below pass only if each action re-applies
		// them in the single Update.
		set.value.Value = 0.5f;
		otherSlider.value = 0.7f;
		fill.spriteFillAmount.Value = 0.5f;
		// The Transform.up setter normalises (0, 0, 2), so z reads 1 rather than 2.
		rotate.direction.Value = new Vector3(0f, 0f, 2f);
		fsm.Update();
		Assert.Equal(0.5f, slider.value);
		Assert.Equal(0.7f, get.value.Value);
		Assert.Equal(0.5f, sprite.fillAmount);
		Assert.Equal(1f, go.transform.up.z);
		// With everyFrame on, no action finishes, so Fsm.Update keeps calling all four.
		Assert.False(set.Finished || get.Finished || fill.Finished || rotate.Finished);
	}

	[Fact]
	public void GridRepositionLaysOutChildren()
	{
		GameObject go = new GameObject();
		UIGrid grid = go.AddComponent<UIGrid>();
		grid.maxPerLine = 2;
		GameObject third = null;
		// With maxPerLine 2, the third child (index 2) lands in column 2 % 2 = 0 and row 2 / 2 =
		// 1, so its y is -1 * cellHeight = -200.
		for (int i = 0; i < 3; i++) third = Child(go);
		Start(go, new NguiGridReposition());
		Assert.Equal(-grid.cellHeight, third.transform.localPosition.y);
	}

	[Fact]
	public void SetAndGetInputText()
	{
		GameObject go = new GameObject();
		UIInput input = go.AddComponent<UIInput>();
		Start(go, new NguiSetInputText { text = "name" });
		Assert.Equal("name", input.defaultText);
		NguiInputGetText get = new NguiInputGetText { result = "" };
		Start(go, get);
		Assert.Equal("name", get.result.Value);
	}

	[Fact]
	public void SetButtonAllColors()
	{
		GameObject go = new GameObject();
		UIButton button = go.AddComponent<UIButton>();
		// The tween target is a child with its own UISprite, which the action must tint along with
		// the button's three state colours.
		button.tweenTarget = Child(go);
		UISprite sprite = button.tweenTarget.AddComponent<UISprite>();
		Color red = new Color(1f, 0f, 0f, 1f);
		Start(go, new NguiSetButtonAllColors { allColor = red });
		Assert.Equal(new[] { red, red, red, red }, new[] { button.defaultColor, button.hover, button.pressed, sprite.color });
	}

	[Fact]
	public void SetLabelText()
	{
		GameObject go = new GameObject();
		UILabel label = go.AddComponent<UILabel>();
		Start(go, new NguiSetLabelText { labelText = "Hello" });
		Assert.Equal("Hello", label.text);
	}

	[Fact]
	public void SetLocalizationLanguage()
	{
		Start(null, new NguiSetLocalizationLanguage { language = "French" });
		Assert.Equal("French", Localization.language);
	}

	[Fact]
	public void SetNormalSprite()
	{
		GameObject go = new GameObject();
		UIButton button = go.AddComponent<UIButton>();
		Start(go, new NguiSetNormalSprite { spriteName = "up" });
		Assert.Equal("up", button.normalSprite);
	}

	[Fact]
	public void SetPanelClipping()
	{
		GameObject go = new GameObject();
		UIPanel panel = go.AddComponent<UIPanel>();
		Start(go, new NguiSetPanelClipping { clip = false });
		Assert.Equal(UIDrawCall.Clipping.ConstrainButDontClip, panel.clipping);
		Start(go, new NguiSetPanelClipping { clip = true });
		Assert.Equal(UIDrawCall.Clipping.SoftClip, panel.clipping);
	}

	[Fact]
	public void ParticlePlayWithAndWithoutChildren()
	{
		GameObject go = new GameObject();
		ParticleSystem parent = go.AddComponent<ParticleSystem>();
		ParticleSystem child = Child(go).AddComponent<ParticleSystem>();
		// play = false affects only the parent. The child stays stopped until the second run, with
		// play = true, reaches it through the transform hierarchy.
		Start(go, new ParticlePlay { play = false });
		Assert.True(parent.isPlaying);
		Assert.False(child.isPlaying);
		Start(go, new ParticlePlay { play = true });
		Assert.True(child.isPlaying);
	}

	[Fact]
	public void ParticleStopWithAndWithoutChildren()
	{
		GameObject go = new GameObject();
		ParticleSystem parent = go.AddComponent<ParticleSystem>();
		ParticleSystem child = Child(go).AddComponent<ParticleSystem>();
		// Play(true) starts both systems, so stop = false must stop the parent alone, and stop =
		// true then reaches the child.
		parent.Play(true);
		Start(go, new ParticleStop { stop = false });
		Assert.False(parent.isPlaying);
		Assert.True(child.isPlaying);
		Start(go, new ParticleStop { stop = true });
		Assert.False(child.isPlaying);
	}

	[Fact]
	public void RotateTodirectionPointsUp()
	{
		GameObject go = new GameObject();
		// Transform.up normalises (3, 0, 0), so x reads 1.
		RotateTodirection rotate = new RotateTodirection { direction = new Vector3(3f, 0f, 0f) };
		Start(go, rotate);
		Assert.Equal(1f, go.transform.up.x);
		Assert.True(rotate.Finished);
	}

	// A rows-by-columns grid of cells, each with a labelled first child, in a proxy named reference.
	static List<UILabel> Grid(GameObject go, string reference, int rows, int cols)
	{
		// Each call adds another proxy to go, and GetComponents returns proxies in the order they
		// were added, which decides the pick when the reference is empty.
		PlayMakerHashTableProxy proxy = go.AddComponent<PlayMakerHashTableProxy>();
		proxy.referenceName = reference;
		List<UILabel> labels = new List<UILabel>();
		for (int i = 0; i < rows; i++)
			for (int j = 0; j < cols; j++)
			{
				// Cells are separate GameObjects, not children of go. Only the hashtable links
				// them, under keys such as 1_2 for row 1, column 2.
				GameObject cell = new GameObject();
				UILabel label = Child(cell).AddComponent<UILabel>();
				// W marks a cell that has not been blanked, so a cleared label can be told apart
				// from an untouched one.
				label.text = "W";
				labels.Add(label);
				proxy.hashTable[i + "_" + j] = cell;
			}
		return labels;
	}

	static WordBridgeResetGrid Reset(string reference)
	{
		// Two rows and three columns match the grids the tests build, covering the keys 0_0
		// through 1_2.
		return new WordBridgeResetGrid { reference = reference, numberOfRows = 2, numberOfCols = 3, blank = "" };
	}

	[Fact]
	public void WordBridgeResetGridBlanksEveryCell()
	{
		GameObject go = new GameObject();
		List<UILabel> labels = Grid(go, "board", 2, 3);
		// An empty reference takes the first proxy on go, which is the only one here.
		WordBridgeResetGrid action = Reset("");
		Start(go, action);
		Assert.All(labels, label => Assert.Equal("", label.text));
		Assert.True(action.Finished);
	}

	[Fact]
	public void WordBridgeResetGridPicksProxyByReference()
	{
		GameObject empty = new GameObject();
		WordBridgeResetGrid missing = Reset("");
		// With no proxy at all, the action must still finish instead of waiting.
		Start(empty, missing);
		Assert.True(missing.Finished);

		GameObject go = new GameObject();
		List<UILabel> other = Grid(go, "other", 2, 3);
		// other is added first, so an empty reference would pick it. Naming board must select the
		// second proxy and leave the first grid's W labels alone.
		List<UILabel> board = Grid(go, "board", 2, 3);
		Start(go, Reset("board"));
		Assert.All(board, label => Assert.Equal("", label.text));
		Assert.All(other, label => Assert.Equal("W", label.text));
	}

	[Fact]
	public void SetSpriteFillAmountAndName()
	{
		GameObject go = new GameObject();
		UISprite sprite = go.AddComponent<UISprite>();
		NguiSetSpriteFillAmount fill = new NguiSetSpriteFillAmount { spriteFillAmount = 0.5f };
		Start(go, fill, new NguiSetSpriteName { spriteName = "star" });
		Assert.Equal(0.5f, sprite.fillAmount);
		Assert.Equal("star", sprite.spriteName);
		Assert.True(fill.Finished);
	}

	[Fact]
	public void ActionsWithoutTargetJustFinish()
	{
		FsmStateAction[] actions =
		{
			new NGUIResetScrollView(), new NguiGetCheckbox(), new NguiGetPopuplistSelection(),
			new NguiGetSliderValue(), new NguiGridReposition(), new NguiInputGetText(),
			new NguiSetButtonAllColors(), new NguiSetCheckbox(), new NguiSetInputText(),
			new NguiSetLabelText(), new NguiSetNormalSprite(), new NguiSetPanelClipping(),
			new NguiSetPopupSelection(), new ParticlePlay(), new ParticleStop(),
			new NguiSetSliderValue(), new NguiSetSpriteName(), new NguiClockCountdown(),
			new RotateTodirection()
		};
		// With a null owner, GetOwnerDefaultTarget falls back to null for every action. Each
		// action must therefore finish in OnEnter, since no Update is run.
		Start(null, actions);
		Assert.All(actions, action => Assert.True(action.Finished));
	}
}
