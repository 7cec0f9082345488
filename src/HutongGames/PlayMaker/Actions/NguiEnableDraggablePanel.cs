/*
 * Does nothing except finish as soon as its state is entered.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.UI)]
    public class NguiEnableDraggablePanel : FsmStateAction
    {
        public override void OnEnter()
        {
            Finish();
        }

      
    }
}
