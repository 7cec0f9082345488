/*
 * Writes a string into a UILabel on the target object once on entering the state, then finishes
 * straight away.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	[Tooltip("NguiSetLabelText")]
	public class NguiSetLabelText : FsmStateAction
	{
		
		[RequiredField]
		[Tooltip("The NGUI Button GameObject")]
		public FsmOwnerDefault NGUIGameObject;
		
		[RequiredField]
		[Tooltip("Text")]
		public FsmString labelText;
		public FsmBool everyFrame;
		
		
        
		public override void OnEnter()
		{
			// get the game object
			GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			if (go == null)
			{
				Finish();
				return;
			}
			
			UILabel label = go.GetComponent<UILabel>();
			
			// The text is copied at this moment, so later changes to the FSM string do not reach
			// the label.
			label.text = labelText.Value;
			
			Finish();
		}
		
		
		public override void OnUpdate()
		{
			
			
		}
		
		
        
        

    }
}
