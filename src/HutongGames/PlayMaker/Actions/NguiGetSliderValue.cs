/*
 * Copies a UISlider's value into an FSM float on entry. When everyFrame is set, it copies it again
 * on every update until the state exits.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	public class NguiGetSliderValue : FsmStateAction
	{
		
		[RequiredField]
		public FsmOwnerDefault NGUIGameObject;
		public FsmFloat value;
		public bool everyFrame;
		private GameObject go;
		private UISlider UISlider;
		public override void OnEnter()
		{
			go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			if (go == null) {
				Finish ();
				return;
			}
			// The slider is cached so that the per-frame reads in OnUpdate skip the component
			// lookup.
			UISlider = go.GetComponent<UISlider>();
			DoNguiGetSliderValue();
			if(!everyFrame){
				Finish ();
			}
		}
		public override void OnUpdate()
		{
			DoNguiGetSliderValue();
		}

		private void DoNguiGetSliderValue()
		{
			value.Value = UISlider.value;
		}


    }
}
