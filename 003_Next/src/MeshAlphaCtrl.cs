/*
 * Fades the renderer's material alpha in and out according to the state set through ChangeState:
 * Begin raises alpha over Duration seconds, End lowers it back and hides the renderer, and Loop or
 * None leave the color untouched.
 */
using UnityEngine;

namespace Next
{
	public class MeshAlphaCtrl : MonoBehaviour
	{
		public enum State
		{
			Begin,
			Loop,
			End,
			None,
		}
		
		private State _State = State.None;
		
		private Color NowColor;
		private float DeltaTime;
		
		private float Duration;
		private Color TargetColor;		
			
		protected void Start()
		{	
			NowColor = GetComponent<Renderer>().material.color;
			
			Reset();
		}
		
		protected void Update ()
		{
			float nnewAlpha = 0;
			switch (_State)
			{
			case State.Begin:
				DeltaTime += Time.deltaTime; 
				nnewAlpha = DeltaTime;
				if(nnewAlpha >= Duration)
				{
					nnewAlpha = Duration;
				}
	
				// Begin switches to End by itself after 5 seconds; DeltaTime is set to Duration so
				// the fade out starts from full alpha.
				if(DeltaTime >= 5.0f)
				{
					_State = State.End;
					DeltaTime = Duration;
				}
				if(!GetComponent<Renderer>().enabled)
				{	
					GetComponent<Renderer>().enabled = true;
				}
				break;
			case State.End:
				DeltaTime -= Time.deltaTime;
				nnewAlpha = DeltaTime;
				if(nnewAlpha <= 0)
				{
					nnewAlpha = 0;	
						
					if(GetComponent<Renderer>().enabled)
					{
						GetComponent<Renderer>().enabled = false;
					}
					_State = State.None;
				}
				break;
			case State.Loop:
			default:
				return ;
			}
			// Alpha is elapsed time over Duration, e.g. 0.5 s into a 1 s fade gives 0.5.
			TargetColor.a = (nnewAlpha / Duration);

			GetComponent<Renderer>().material.color = TargetColor;
		}
		
		public void ChangeState(State _state)
		{
			_State = _state;
		}
		
		public void Reset()
		{
			TargetColor = NowColor;
			Duration = 1;
			_State = State.None;
			DeltaTime = 0;
		}
	}
}
