// Stand-in for the hash-table proxy add-on: a component holding a named Hashtable, and the base
// action that finds that component on a GameObject.
using System.Collections;
using UnityEngine;

public class PlayMakerHashTableProxy : Component
{
	public string referenceName = "";
	public Hashtable hashTable = new Hashtable();
}

namespace HutongGames.PlayMaker.Actions
{
	public class HashTableActions : FsmStateAction
	{
		protected PlayMakerHashTableProxy proxy;

		// Keeps the proxy on aProxy whose reference matches (any, when the reference is empty).
		protected bool SetUpHashTableProxyPointer(GameObject aProxy, string nameReference)
		{
			proxy = null;
			if (aProxy == null) return false;
			foreach (PlayMakerHashTableProxy candidate in aProxy.GetComponents<PlayMakerHashTableProxy>())
			{
				if (string.IsNullOrEmpty(nameReference) || candidate.referenceName == nameReference)
				{
					proxy = candidate;
					break;
				}
			}
			return isProxyValid();
		}

		protected bool isProxyValid()
		{
			return proxy != null;
		}
	}
}
