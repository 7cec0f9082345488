/*
 * Counts down a set number of seconds and writes the time left as mm:ss into a UILabel every
 * frame. OnEnter resolves the label and records the start time. OnUpdate advances the timer,
 * updates the text, and ends the action when the time is up.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	[Tooltip("NguiSetLabelText")]
	public class NguiClockCountdown : FsmStateAction
	{
		
		[RequiredField]
		[Tooltip("The NGUI Button GameObject")]
		public FsmOwnerDefault NGUIGameObject;
		[RequiredField]
		public FsmFloat time;
		public FsmEvent finishEvent;
		public bool realTime;
		private float startTime;
		private float timer;
		private float countdown;
		private int mins;
		private int secs;
		private UILabel _UILabel;
		public override void Reset()
		{
			time = 1f;
			finishEvent = null;
			realTime = false;
		}

		public override void OnEnter()
		{
			GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			if (go == null) {
				Finish ();
				return;
			}
			if (time.Value <= 0f) {
				Fsm.Event (finishEvent);
				Finish ();
				return;
			}
			_UILabel = go.GetComponent<UILabel> ();
			startTime = FsmTime.RealtimeSinceStartup;
			timer = 0f;
		}

		public override void OnUpdate ()
		{
			// use real time?
			if (realTime)
			{
				// Real time is measured from the start time captured in OnEnter rather than by
				// adding up frame deltas.
				timer = FsmTime.RealtimeSinceStartup - startTime;
			}
			else
			{
				timer += Time.deltaTime;
			}
			// The value is clamped at zero so the label never shows negative time. For example,
			// 125.7 s left gives mins 2 and secs 125 - 120 = 5, shown as 02:05.
			countdown = Mathf.Max (time.Value - timer, 0f);
			mins = (int)Mathf.Floor (countdown / 60);
			secs = (int)countdown - mins * 60;
			_UILabel.text = mins.ToString ("00") + ":" + secs.ToString ("00");

			// finished?
			if (timer >= time.Value) {
				Finish ();
				if (finishEvent != null) {
					Fsm.Event (finishEvent);
				}
			}
		}


    }
}
