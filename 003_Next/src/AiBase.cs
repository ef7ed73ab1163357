/*
 * Shared base for the character AI behaviours. Each subclass sits on a child object of a character
 * whose parent carries a TownCharacterControl and a NavMeshAgent. A behaviour runs when its
 * GameObject is activated and ends through aiStop. Awake caches the parent's control, id, viewer
 * and agent, then deactivates the object until it is wanted. navAgentStart turns the agent on and
 * starts a coroutine that retries until a destination can be set, raising naviStartFlag
 * afterwards. Disabling the object asks the parent control to stop navigation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
public class AiBase : MonoBehaviour {

        public Transform parentTransform { get; set; }
        public string uniqId { get; set; }
        public NavMeshAgent navAgent { get; set; }
        public TownCharacterViewer townCharacterViewerComponent { get; set; }
        public TownCharacterControl townCharacterControl { get; set; }
        public bool naviStartFlag =false;
        /// <summary>
        /// Number of tries, 0.2 seconds apart, to set a destination. The wait for movement allows
        /// six times this: 180 tries, or about 36 seconds.
        /// </summary>
        private readonly int retryCount = 30;

        protected virtual void Awake()//TownCharacterControlからセットされる ベースまので動作はawake
        {
            parentTransform = transform.parent;
            townCharacterControl = parentTransform.gameObject.GetComponent<TownCharacterControl>();
            uniqId = townCharacterControl.UniqId;
            townCharacterViewerComponent = townCharacterControl.TownCharacterViewerComponent;
            navAgent = parentTransform.gameObject.GetComponent<NavMeshAgent>();

            // Starting inactive means a subclass's OnEnable logic runs only when the parent
            // activates this behaviour.
            this.gameObject.SetActive(false);
            naviStartFlag = false;
        }

		public void naviStop()
        {

        }

	    public void navAgentStart(Vector3 target, float moveSpeed)
	    {
            // Cleared first so that subclasses polling naviStartFlag wait until the new
            // destination has been applied.
            naviStartFlag =false;

            // Enable the NavMesh
            navAgent.enabled = true;

            // Set the NavMesh's speed range
            navAgent.speed = moveSpeed;
            setTargetPosition(new Vector3(target.x, target.y, target.z));
	    }

        private void setTargetPosition(Vector3 target)
	    {
            StartCoroutine(setTarget(target));
	    }

        private IEnumerator setTarget(Vector3 target)
        {
            // Retries up to 30 times, about 6 seconds in all, while the path status is invalid. If
            // every try fails, the flag stays false.
            for (int i = 0; i < retryCount; i++)
            {
                navAgent.enabled = true;
                // 失敗する時がある
                if (navAgent.pathStatus != NavMeshPathStatus.PathInvalid)
                {
                    navAgent.SetDestination(target);
                    // Waits up to 180 steps of 0.2 seconds for the agent's speed to exceed 0.5.
                    // The flag is set once this loop ends, whether or not movement began.
                    for (int j = 0; j < retryCount * 6; j++)
                    {
                        if (Vector3.Magnitude(navAgent.velocity) > 0.5f)
                        {
                        	break;
                        }
                        yield return (new WaitForSeconds(0.2f));
                    }
                    naviStartFlag = true;
                    yield break;
                }
                yield return (new WaitForSeconds(0.2f));
            }
        }

        public void navAgentStop()
	    {
            townCharacterControl.naviStop();
	    }

        public void aiStop()
        {
            gameObject.SetActive(false);
        }

        void OnDisable()
        {
            navAgentStop();
        }
}
}
