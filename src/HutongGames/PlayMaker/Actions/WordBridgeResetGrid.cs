/*
 * A PlayMaker action that, on entering its state, finds the target object's hash table proxy, sets
 * the label text of every cell in a rows-by-columns grid to the blank string, then finishes.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions {
    [ActionCategory("WordBridge")]
    [Tooltip("Resets a Grid")]
    public class WordBridgeResetGrid : HashTableActions {

        [RequiredField]
        [ActionSection("Set up")]
        [Tooltip("The gameObject with the PlayMaker HashTable Proxy component")]
        public FsmOwnerDefault gameObject;

        [Tooltip("Author defined Reference of the PlayMaker HashTable Proxy component ( necessary if several component coexists on the same GameObject")]
        public FsmString reference;

        [RequiredField]
        public FsmInt numberOfRows;

        [RequiredField]
        public FsmInt numberOfCols;

        [RequiredField]
        public FsmString blank;


        /// <summary>
        /// Scratch fields are overwritten for each cell visited, so after a run they refer to the
        /// last cell.
        /// </summary>
        private string key;
        private GameObject cell;
        private Transform cellChild;

        public override void Reset() {
            this.gameObject = null;
            this.reference = null;
            this.key = null;
        }

        public override void OnEnter() {
            // Finish runs whether or not the proxy was found, so the action always ends in the
            // same frame.
            if (SetUpHashTableProxyPointer(Fsm.GetOwnerDefaultTarget(this.gameObject), this.reference.Value)) {
                DoWordBridgeResetGrid();
            }

            Finish();
        }

        public void DoWordBridgeResetGrid() {
            if (!isProxyValid()) return;
			
            // With 2 rows and 3 columns, keys "0_0" through "1_2" give six cells; zero counts
            // visit none.
            for (int i = 0; i < this.numberOfRows.Value; i++) {
                for (int j = 0; j < this.numberOfCols.Value; j++) {
                    key = i.ToString() + "_" + j.ToString();
                    // Each key in range must map to a GameObject whose first child has a UILabel.
                    cell = this.proxy.hashTable[key] as GameObject;
                    cellChild = cell.transform.GetChild(0);
                    UILabel cellLabel = cellChild.GetComponent<UILabel>();
                    cellLabel.text = blank.Value;
                }
            }
        }

    }
}
