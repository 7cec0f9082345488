/*
 * Asks a UIGrid on the target object to lay out its children again once on entering the state,
 * then finishes immediately.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.UI)]
    public class NguiGridReposition : FsmStateAction
    {
        [RequiredField]
        public FsmOwnerDefault NGUIGameObject;
        
        public override void OnEnter()
        {
            GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
            // A missing target skips the layout and the action just finishes.
            if (go == null)
            {
                Finish();
                return;
            }

            UIGrid grid = go.GetComponent<UIGrid>();
            grid.Reposition();
            Finish();
        }

      
    }
}
