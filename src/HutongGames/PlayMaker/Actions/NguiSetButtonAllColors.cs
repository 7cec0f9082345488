/*
 * Gives a UIButton a single colour for its default, hover and pressed states. It also applies that
 * colour directly to the sprite on the button's tween target, all once on state entry.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	[Tooltip("NguiSetButtonAllColors")]
	public class NguiSetButtonAllColors : FsmStateAction
	{
		
		[RequiredField]
		[Tooltip("The NGUI Button GameObject")]
		public FsmOwnerDefault NGUIGameObject;
		[RequiredField]
		[Tooltip("Default Color")]
		public FsmColor allColor;
		
		
        
		public override void OnEnter()
		{
			// get the game object
			GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			if (go == null)
			{
				Finish();
				return;
			}
			
			UIButton b = go.GetComponent<UIButton>();
			b.defaultColor = allColor.Value;
			b.hover = allColor.Value;
			b.pressed = allColor.Value;
			
			// The UISprite is looked up on the button's tween target object, not on the button
			// itself.
			UISprite sprite = b.tweenTarget.GetComponent<UISprite>();
			sprite.color = allColor.Value;
			
			Finish();
		}
        

    }
}
