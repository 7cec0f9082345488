// Stand-in for PlayMaker, the state-machine host: it enters a state's actions and updates them
// frame by frame, with the variables and attributes that the actions use. No editor, no
// transitions: a sent event is only recorded.
using System;
using System.Diagnostics;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class FsmStateAction
	{
		public Fsm Fsm;
		public bool Finished { get; private set; }

		public void Finish()
		{
			Finished = true;
		}

		public virtual void Reset()
		{
		}

		public virtual void OnEnter()
		{
		}

		public virtual void OnUpdate()
		{
		}
	}

	public class Fsm
	{
		public GameObject Owner;
		public FsmEvent LastEvent;
		private FsmStateAction[] actions = new FsmStateAction[0];

		public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault)
		{
			// A null FsmOwnerDefault or one with no GameObject falls back to the owner in this
			// stub. PlayMaker reads the owner option instead, so a specified but empty target
			// gives null there, not the owner.
			return ownerDefault != null && ownerDefault.GameObject != null ? ownerDefault.GameObject : Owner;
		}

		public void Event(FsmEvent fsmEvent)
		{
			if (fsmEvent != null) LastEvent = fsmEvent;
		}

		// Enters a state made of these actions.
		public void Start(params FsmStateAction[] stateActions)
		{
			actions = stateActions;
			foreach (FsmStateAction action in actions)
			{
				action.Fsm = this;
				action.OnEnter();
			}
		}

		// One frame of the state.
		public void Update()
		{
			// Unlike PlayMaker, which ends the state with its FINISHED event once every action has
			// finished, this stub sends nothing and just skips finished actions.
			foreach (FsmStateAction action in actions)
			{
				if (!action.Finished) action.OnUpdate();
			}
		}
	}

	// Names the action's target; none means the state machine's owner.
	public class FsmOwnerDefault
	{
		public GameObject GameObject;
	}

	public class FsmFloat
	{
		public float Value;
		public static implicit operator FsmFloat(float value) { return new FsmFloat { Value = value }; }
	}

	public class FsmInt
	{
		public int Value;
		public static implicit operator FsmInt(int value) { return new FsmInt { Value = value }; }
	}

	public class FsmBool
	{
		public bool Value;
		public static implicit operator FsmBool(bool value) { return new FsmBool { Value = value }; }
	}

	public class FsmString
	{
		public string Value;
		public static implicit operator FsmString(string value) { return new FsmString { Value = value }; }
	}

	public class FsmColor
	{
		public Color Value;
		public static implicit operator FsmColor(Color value) { return new FsmColor { Value = value }; }
	}

	public class FsmVector3
	{
		public Vector3 Value;
		public static implicit operator FsmVector3(Vector3 value) { return new FsmVector3 { Value = value }; }
	}

	public class FsmEvent
	{
		public string Name;

		public FsmEvent(string name)
		{
			Name = name;
		}
	}

	public static class FsmTime
	{
		private static readonly Stopwatch clock = Stopwatch.StartNew();

		public static float RealtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public enum ActionCategory { UI, GUILayout }

	public enum UIHint { Variable }

	public class ActionCategoryAttribute : Attribute
	{
		public ActionCategoryAttribute(string category) { }
		public ActionCategoryAttribute(ActionCategory category) { }
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string text) { }
	}

	public class RequiredFieldAttribute : Attribute
	{
	}

	public class CheckForComponentAttribute : Attribute
	{
		public CheckForComponentAttribute(Type type) { }
	}

	public class UIHintAttribute : Attribute
	{
		public UIHintAttribute(UIHint hint) { }
	}

	public class TitleAttribute : Attribute
	{
		public TitleAttribute(string text) { }
	}

	public class ActionSectionAttribute : Attribute
	{
		public ActionSectionAttribute(string section) { }
	}
}
