/*
 * Puts a string into a UIInput on the target object once on state entry, as both its default text
 * and its current value.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	public class NguiSetInputText : FsmStateAction
	{
		
		[RequiredField]
		[Tooltip("The NGUI Button GameObject")]
		public FsmOwnerDefault NGUIGameObject;
		
		[RequiredField]
		[Tooltip("sprite Color")]
		public FsmString text;
		
		
        
		public override void OnEnter()
		{
			// get the game object
			GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			if (go == null)
			{
				Finish();
				return;
			}
			
			UIInput input = go.GetComponent<UIInput>();
			
			// Both fields are assigned so that the default and the displayed value hold the same
			// string.
			input.defaultText =  text.Value;
			input.value =  text.Value;
			
			Finish();
		}
        

    }
}
