/*
 * Selects the given string in a UIPopupList on the target object by assigning its value, once on
 * entry, then finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("NGUI")]
    public class NguiSetPopupSelection : FsmStateAction
    {
        [RequiredField]
        public FsmOwnerDefault NGUIGameObject;

        [RequiredField]
        public FsmString selection;
        
        public override void OnEnter()
        {
            GameObject go = Fsm.GetOwnerDefaultTarget(NGUIGameObject);
            // A missing target leaves the popup's selection untouched and the action just ends.
            if (go == null)
            {
                Finish();
                return;
            }

            UIPopupList PopupList = go.GetComponent<UIPopupList>();
            PopupList.value = selection.Value;
            Finish();
        }

    }
}
