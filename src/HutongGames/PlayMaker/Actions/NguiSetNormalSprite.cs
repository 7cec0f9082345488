/*
 * Sets the sprite name that a UIButton on the target object uses for its normal state, once on
 * entry, then finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	public class NguiSetNormalSprite : FsmStateAction
	{
		
		[RequiredField]
		public FsmOwnerDefault NGUIGameObject;
		[RequiredField]
		public FsmString spriteName;
		
		
        
		public override void OnEnter()
		{
			// get the game object
			GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			// Without a target, the action ends at once.
			if (go == null)
			{
				Finish();
				return;
			}
			
			UIButton b = go.GetComponent<UIButton>();
			b.normalSprite = spriteName.Value;
			
			Finish();
		}
        

    }
}
