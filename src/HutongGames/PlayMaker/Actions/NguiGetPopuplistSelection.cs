/*
 * Copies the currently selected value of a UIPopupList on the target object into an FSM string
 * once on state entry, then finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("NGUI")]
    public class NguiGetPopuplistSelection : FsmStateAction
    {
        [RequiredField]
        public FsmOwnerDefault NGUIGameObject;

        [RequiredField]
        public FsmString selection;
        
        public override void OnEnter()
        {
            GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
            // If the target cannot be resolved, the selection variable is left as it was.
            if (go == null)
            {
                Finish();
                return;
            }

            UIPopupList PopupList = go.GetComponent<UIPopupList>();
            selection.Value = PopupList.value;
            Finish();
        }
        

    }
}
