/*
 * Turns clipping on a UIPanel on or off from a bool, once on state entry, then finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	public class NguiSetPanelClipping : FsmStateAction
	{
		
		[RequiredField]
		[Tooltip("The NGUI Button GameObject")]
		public FsmOwnerDefault NGUIGameObject;
		
		
		[RequiredField]
		public bool clip;
        
		public override void OnEnter()
		{
			// get the game object
			GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
			if (go == null)
			{
				Finish();
				return;
			}
			
			UIPanel panel = go.GetComponent<UIPanel>();
			// True selects soft clipping; false keeps the panel's constraints but draws its
			// contents unclipped.
			if(clip){
				panel.clipping = UIDrawCall.Clipping.SoftClip;
			}else{
				panel.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
			}
			
			Finish();
		}
        

    }
}
