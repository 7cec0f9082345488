/*
 * Reads whether a UIToggle on the target object is checked into an FSM bool once on state entry,
 * then finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("NGUI")]
    public class NguiGetCheckbox : FsmStateAction
    {
        [RequiredField]
        public FsmOwnerDefault NGUIGameObject;

        [RequiredField]
        public FsmBool result;

        public override void OnEnter()
        {
            GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
            // With no target, the result variable keeps its previous value.
            if (go == null)
            {
                Finish();
                return;
            }

            UIToggle toggle = go.GetComponent<UIToggle>();
            result.Value = toggle.value;
            Finish();
        }


    }
}
