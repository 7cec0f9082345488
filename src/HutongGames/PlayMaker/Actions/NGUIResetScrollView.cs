/*
 * Resets a UIScrollView on the target object to its starting position once on state entry, then
 * finishes at once.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	public class NGUIResetScrollView : FsmStateAction
	{
		
		[RequiredField]
		public FsmOwnerDefault NGUIGameObject;
		private GameObject go;
		
		
        
		public override void OnEnter()
		{
			go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			// If the target cannot be resolved, the action ends without touching any scroll view.
			if (go == null)
			{
				Finish();
				return;
			}
			
			UIScrollView scroll = go.GetComponent<UIScrollView>();
			scroll.ResetPosition();
			
			Finish();
		}
        

    }
}
