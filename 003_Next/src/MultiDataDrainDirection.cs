/*
 * Data drain variant that builds the same four states before calling the inherited Play. That Play
 * then finds the machine already built, reuses it, and enters Init.
 */
using UnityEngine;

namespace Next
{
	public class MultiDataDrainDirection : DataDrainDirection
	{
		public MultiDataDrainDirection()
		{
		}

		public override void Play()
		{
			if( stateMachine == null )
			{
				stateMachine = new StateMachine<DataDrainDirection>( this );
				stateMachine.AddState( new StateInit() );
				stateMachine.AddState( new StateWait() );
				stateMachine.AddState( new StateExecute() );
				stateMachine.AddState( new StateFinish() );
			}

			base.Play();

			stateMachine.ChangeState( "Init" );
		}
	}
}
