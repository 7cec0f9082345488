using UnityEngine;
using HutongGames.PlayMaker;

[ActionCategory("NGUI")]
[Tooltip("NguiSetSpriteName")]
public class NguiSetSpriteName : FsmStateAction {
	
	[RequiredField]
	[Tooltip("The NGUI Button GameObject")]
	public FsmOwnerDefault NGUIGameObject;
	
	[RequiredField]
	[Tooltip("sprite Color")]
	public FsmString spriteName;
	
	/// <summary>
	/// Runs once. When the owner target resolves to null it finishes without writing.
	/// </summary>
	public override void OnEnter(){
		
		GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
		if (go == null ){
			Finish();
			return;
		}
		
		UISprite sprite = go.GetComponent<UISprite>();
		
		sprite.spriteName = spriteName.Value;
		
		Finish();
		
	}
}
