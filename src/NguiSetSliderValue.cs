/*
 * A PlayMaker action that writes a float to an NGUI UISlider's value, once on entry or every
 * frame.
 */
using UnityEngine;
using HutongGames.PlayMaker;

[ActionCategory("NGUI")]
public class NguiSetSliderValue : FsmStateAction {
		[RequiredField]
		public FsmOwnerDefault NGUIGameObject;
	public FsmFloat value;
	public bool everyFrame;
	
	private GameObject go;
	private UISlider UISlider;
	
	public override void OnEnter(){
			
		go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);

			if (go == null ){
				Finish();
				return;
		}
			
		// The slider is looked up once here and kept in a field, so OnUpdate reuses it without
		// calling GetComponent again.
		UISlider = go.GetComponent<UISlider>();
		
		DoNguiSetSliderValue();
		
		
		if (!everyFrame){
			Finish();
		}
			
	}
	
	public override void OnUpdate(){
		DoNguiSetSliderValue();
	}
	
	void DoNguiSetSliderValue(){
		UISlider.value = value.Value;
	}
}
