/*
 * Switches NGUI's global Localization language to the given string on state entry, then finishes;
 * no target object is needed.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("NGUI")]
	public class NguiSetLocalizationLanguage : FsmStateAction
	{
		[RequiredField]
		public FsmString language;
		public override void OnEnter()
		{
			Localization.language = language.Value;
			Finish();
		}
	}
}
