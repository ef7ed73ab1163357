using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Next
{
	/// <summary>One character of the town viewer, as the TownCharAdd and TownCharUpdate commands give it.</summary>
	public class TownCharacterData
	{
		public string UniqId;
		public long UserId;
		/// <summary>0 a user, 1 a unit of the party, 3 a town person.</summary>
		public byte Type;
		public string Name;
		public long Level;
		public string Rank;
		/// <summary>The base model type (sex) of the character.</summary>
		public int Sex;
		public int Motion;
		/// <summary>The argument of the running AI (a spot number, the uniqId of a partner...).</summary>
		public string AiValue;
		public float TargetPositionX;
		public float TargetPositionY;
		public float TargetPositionZ;
		public float MoveSpeed;
		public Character.Information CustomCharInfo;
	}

	/// <summary>
	/// The characters of the town: one child a character, named by its uniqId, with its data. A
	/// character is a copy of the template (an inactive character carrying its AI children) when
	/// there is one, else a bare figure.
	/// </summary>
	public class TownCharacterViewer : MonoBehaviour
	{
		[SerializeField]
		private TownCharacterControl characterTemplate;

		private readonly Dictionary<string, TownCharacterData> dataList = new Dictionary<string, TownCharacterData>();

		public TownCharacterData GetData(string uniqId)
		{
			TownCharacterData data;
			return uniqId != null && dataList.TryGetValue(uniqId, out data) ? data : null;
		}

		public List<string> GetUniqIdList()
		{
			return dataList.Keys.ToList();
		}

		public Transform FindCharacterTransform(string uniqId)
		{
			return uniqId == null ? null : transform.Find(uniqId);
		}

		public TownCharacterControl AddCharacter(TownCharacterData data, Vector3 position)
		{
			RemoveCharacter(data.UniqId);
			dataList[data.UniqId] = data;

			GameObject character;
			if (characterTemplate != null)
			{
				character = Instantiate(characterTemplate.gameObject);
				character.SetActive(false);
			}
			else
			{
				character = new GameObject();
				character.SetActive(false);
				character.AddComponent<TownCharacterControl>();
			}
			character.name = data.UniqId;
			TownUtility.ChangeParent(character.transform, transform);
			character.transform.position = position;
			var control = character.GetComponent<TownCharacterControl>();
			control.Initialize(this, data);
			character.SetActive(true);
			return control;
		}

		public void RemoveCharacter(string uniqId)
		{
			dataList.Remove(uniqId);
			Transform character = FindCharacterTransform(uniqId);
			if (character != null)
			{
				character.name = string.Empty;
				Destroy(character.gameObject);
			}
		}
	}

	/// <summary>
	/// A figure of the town with its models (simple and detail) under it; passes the character's
	/// data, the mode and the motions on to them.
	/// </summary>
	public class TownCharacterBaseControl : MonoBehaviour
	{
		private TownCharacterModelBase[] Models
		{
			get { return GetComponentsInChildren<TownCharacterModelBase>(true); }
		}

		public void SetCharacterInfo(TownCharacterData data)
		{
			foreach (var model in Models)
			{
				model.SetCharacterInfo(this, data);
			}
		}

		/// <summary>Shows the detail models in detail mode, the simple ones otherwise.</summary>
		public void ChangePlayerObject(bool detailFlag)
		{
			foreach (var model in Models)
			{
				model.SetShowFlag((model is TownSimpleCharacterModel) != detailFlag);
			}
		}

		public void PlayMotion(TownCharacterAnimation.AnimationName act)
		{
			foreach (var model in Models)
			{
				model.PlayMotion(act);
			}
		}

		public bool CheckMotionPlaying(TownCharacterAnimation.AnimationName act)
		{
			return Models.Any(model => model.IsPlaying(act));
		}

		public bool ExistModel()
		{
			return Models.Any(model => model.IsLoaded);
		}
	}

	/// <summary>
	/// A character of the town viewer. Its AIs are children (AiBase), one running at a time; the
	/// navigation agent on this object moves it.
	/// </summary>
	[RequireComponent(typeof(NavMeshAgent))]
	public class TownCharacterControl : TownCharacterBaseControl
	{
		public string UniqId { get; private set; }

		public long UserId { get; private set; }

		public TownCharacterViewer TownCharacterViewerComponent { get; private set; }

		/// <summary>Where the characters' data is read: the viewer.</summary>
		public TownCharacterViewer TownCharacterDataIOComponent
		{
			get { return TownCharacterViewerComponent; }
		}

		public void Initialize(TownCharacterViewer viewer, TownCharacterData data)
		{
			TownCharacterViewerComponent = viewer;
			UniqId = data.UniqId;
			UserId = data.UserId;
			SetCharacterInfo(data);
		}

		/// <summary>Stops the running AI and starts the child AI of that class name (none if empty).</summary>
		public void StartAi(string aiCmd)
		{
			AiBase[] ais = GetComponentsInChildren<AiBase>(true);
			foreach (var ai in ais)
			{
				ai.gameObject.SetActive(false);
			}
			foreach (var ai in ais)
			{
				if (ai.GetType().Name == aiCmd)
				{
					ai.gameObject.SetActive(true);
					return;
				}
			}
		}

		public void SetMotion(int motion)
		{
			PlayMotion((TownCharacterAnimation.AnimationName)motion);
		}

		public float GetMoveSpeed()
		{
			return GetComponent<NavMeshAgent>().velocity.magnitude;
		}

		public void naviStop()
		{
			var agent = GetComponent<NavMeshAgent>();
			if (agent.enabled)
			{
				agent.SetDestination(transform.position);
			}
		}
	}

	/// <summary>A model of a town figure (simple or detail), shown or hidden by its control.</summary>
	public abstract class TownCharacterModelBase : MonoBehaviour
	{
		protected bool activeFlag;
		protected bool loadedFlag;
		protected GameObject modelObject;
		protected TownCharacterBaseControl parentControl;
		protected TownCharacterAnimation townCharacterAnimation = new TownCharacterAnimation();

		public bool IsLoaded
		{
			get { return loadedFlag; }
		}

		public abstract void SetCharacterInfo(TownCharacterBaseControl parentControl, TownCharacterData townCharacterData);

		public abstract void SetShowFlag(bool flag);

		public abstract void PlayMotion(TownCharacterAnimation.AnimationName act);

		/// <summary>True when no model is being loaded.</summary>
		public abstract bool Idle();

		public bool IsPlaying(TownCharacterAnimation.AnimationName act)
		{
			return loadedFlag && townCharacterAnimation.IsPlaying(act);
		}

		/// <summary>The model turns with its figure.</summary>
		protected virtual void Update()
		{
			if (parentControl != null)
			{
				transform.rotation = parentControl.transform.rotation;
			}
		}
	}

	/// <summary>Plays the motions of a town model on its animator (states named after the motions).</summary>
	public class TownCharacterAnimation
	{
		/// <summary>Motions by the numbers the town sends (0 standing, 100 a yell, 101 a tap of training).</summary>
		public enum AnimationName
		{
			Idle = 0,
			Yell = 100,
			YellRecv = 101,
		}

		private Animator animator;

		public void Initialize(Animator animator)
		{
			this.animator = animator;
		}

		public void SetMotion(AnimationName act)
		{
			if (animator != null)
			{
				animator.Play(act.ToString(), 0, 0f);
			}
		}

		/// <summary>True until the motion's state has played through once.</summary>
		public bool IsPlaying(AnimationName act)
		{
			if (animator == null)
			{
				return false;
			}
			AnimatorStateInfo state = animator.GetCurrentAnimatorStateInfo(0);
			return state.IsName(act.ToString()) && state.normalizedTime < 1f;
		}
	}

	/// <summary>The animator of a generated character, driven by the town models.</summary>
	public class ActionAnimCtrl : MonoBehaviour
	{
		public Animator MyAnimator
		{
			get { return GetComponent<Animator>(); }
		}

		public RuntimeAnimatorController Controller
		{
			get { return MyAnimator.runtimeAnimatorController; }
			set { MyAnimator.runtimeAnimatorController = value; }
		}

		public void Pause()
		{
			MyAnimator.speed = 0f;
		}
	}

	/// <summary>Loads the detail models of the town one after the other.</summary>
	public class DownloadControl : MonoBehaviour
	{
		/// <summary>
		/// Steps polled in turn, once a frame: a step stays at the head while it answers true
		/// (busy) and is dropped when it answers false.
		/// </summary>
		public class CharacterLoaderQueue
		{
			private readonly Queue<Func<bool>> queue = new Queue<Func<bool>>();

			public void SetCharacterLoaderQueue(Func<bool> step)
			{
				queue.Enqueue(step);
			}

			public void Run()
			{
				while (queue.Count > 0 && !queue.Peek()())
				{
					queue.Dequeue();
				}
			}
		}

		public readonly CharacterLoaderQueue DetailCharacterLoader = new CharacterLoaderQueue();

		private void Update()
		{
			DetailCharacterLoader.Run();
		}
	}
}
