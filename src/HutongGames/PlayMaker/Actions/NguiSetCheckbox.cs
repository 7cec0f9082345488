/*
 * Sets a UIToggle on the target object to checked or unchecked from an FSM bool once on state
 * entry, then finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("NGUI")]
    public class NguiSetCheckbox : FsmStateAction
    {
        [RequiredField]
        public FsmOwnerDefault NGUIGameObject;

        [RequiredField]
        public FsmBool set;

        public override void OnEnter()
        {
            GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
            // An unresolved target leaves every toggle unchanged.
            if (go == null)
            {
                Finish();
                return;
            }

            UIToggle toggle = go.GetComponent<UIToggle>();
            toggle.value = set.Value;
            Finish();
        }
        

    }
}
