/*
 * A PlayMaker action that sets an NGUI UISprite's fill amount from a float, once on entry or every
 * frame when everyFrame is set.
 */
using UnityEngine;
using HutongGames.PlayMaker;

[ActionCategory("NGUI")]
[Tooltip("NguiSetSpriteFillAmount")]
public class NguiSetSpriteFillAmount : FsmStateAction {
	
	[RequiredField]
	[Tooltip("The NGUI Button GameObject")]
	public FsmOwnerDefault NGUIGameObject;
	
	[RequiredField]
	[Tooltip("sprite fill Amount")]
	public FsmFloat spriteFillAmount;
	
	public bool everyFrame;
	
	public override void OnEnter(){
		
		DoNguiSetSpriteFillAmount();
		
		if (!everyFrame){
			Finish();
		}
		
	}
	
	public override void OnUpdate(){
		DoNguiSetSpriteFillAmount();
	}
	
	void DoNguiSetSpriteFillAmount(){
		
		// The target and sprite are resolved again on every call, so a changed owner target takes
		// effect on the next frame.
		GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
		if (go == null ){
			return;
		}
		
		UISprite sprite = go.GetComponent<UISprite>();
		
		sprite.fillAmount = spriteFillAmount.Value;
		
	}
}
