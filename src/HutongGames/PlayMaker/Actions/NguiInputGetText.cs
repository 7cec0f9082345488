/*
 * Reads the current text of a UIInput on the target object into an FSM string once on state entry,
 * then finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	public class NguiInputGetText : FsmStateAction
	{
		
		[RequiredField]
		[Tooltip("The NGUI Button GameObject")]
		public FsmOwnerDefault NGUIGameObject;
		
		[RequiredField]
		[Tooltip("sprite Color")]
		public FsmString result;
		
		
        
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
			
			// This stores the input's value at this moment only, so later edits are not picked up.
			result.Value = input.value;

			Finish();
		}
        

    }
}
