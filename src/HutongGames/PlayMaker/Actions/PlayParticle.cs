/*
 * Three PlayMaker actions act on the FSM's target object. ParticlePlay and ParticleStop resolve
 * the target in OnEnter, call Play or Stop on its ParticleSystem with their bool, and finish at
 * once. RotateTodirection aligns the target's up axis with a direction vector, once or on every
 * update.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// particlePlay部件控件 
	/// </summary>
	[Tooltip("ParticlePlay")]
	public class ParticlePlay : FsmStateAction
	{
		[RequiredField]
		[CheckForComponent(typeof(ParticleSystem))]
		[Tooltip("The Particle GameObject")]
		public FsmOwnerDefault GameObject;
		
		[RequiredField]
		[Tooltip("play")]
		public FsmBool play;
		
		public override void OnEnter()
		{
			GameObject go = Fsm.GetOwnerDefaultTarget(GameObject);
			if (go == null ){
				Finish();
				return;
			}
			
			ParticleSystem Particle = go.GetComponent<ParticleSystem>();
			
			// Unity reads the bool as withChildren, so true also plays particle systems on child
			// objects.
			Particle.Play(play.Value);
			
			Finish();
			
		}
	}


	[Tooltip("ParticleStop")]
	public class ParticleStop : FsmStateAction
	{
		[RequiredField]
		[CheckForComponent(typeof(ParticleSystem))]
		[Tooltip("The Particle GameObject")]
		public FsmOwnerDefault GameObject;
		
		[RequiredField]
		[Tooltip("stop")]
		public FsmBool stop;
		
		public override void OnEnter()
		{
			GameObject go = Fsm.GetOwnerDefaultTarget(GameObject);
			if (go == null ){
				Finish();
				return;
			}
			
			ParticleSystem Particle = go.GetComponent<ParticleSystem>();
			
			// As with play, true also stops particle systems on child objects.
			Particle.Stop(stop.Value);
			
			Finish();
			
		}
	}


	[ActionCategory(ActionCategory.GUILayout)]
	[Tooltip("Gets info on the last Raycast and store in variables.")]
	public class RotateTodirection : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
			
		[UIHint(UIHint.Variable)]
		[Tooltip("Input direction")]
		[Title("Direction")]
		public FsmVector3 direction;

		[UIHint(UIHint.Variable)]
		[Tooltip("Output Euler Angles")]
		public FsmVector3 angles;

		public bool everyFrame;
		
		public override void Reset()
		{
			direction = null;
			angles = null;
		}
		
		void rotate()
		{
			var go = Fsm.GetOwnerDefaultTarget(gameObject);
			if (go == null ){
				return;
			}

			// Assigning transform.up turns the object so its local Y axis lies along direction;
			// (1,0,0) points it at world +X.
			go.transform.up = direction.Value;
		}
		
		public override void OnEnter()
		{
			rotate();
			
			// With everyFrame set, the action keeps running and OnUpdate reapplies the direction
			// each frame.
			if (!everyFrame)
			{
				Finish();
			}
		}
		
		public override void OnUpdate()
		{
			rotate();
		}
	}
}
