/*
 * Runs a set of keyed states, each made of optional enter, update and exit callbacks. ChangeState
 * runs the old state's exit and the new state's enter, and Update forwards to the current state,
 * doing nothing before the first ChangeState.
 */
using System;
using System.Collections.Generic;

namespace Next
{
    public class DelegateBasedStateMachine<T>
    {
        private readonly Dictionary<T, State> stateTable = new Dictionary<T, State>();
        private State currentState = null;


        public void Add(T Key, Action OnEnter, Action OnUpdate, Action OnExit)
        {
            // Dictionary.Add throws when the key was already added.
            this.stateTable.Add(Key, new State(OnEnter, OnUpdate, OnExit));
        }

        public void ChangeState(T Key)
        {
            if (this.currentState != null)
            {
                // Exit runs before the lookup, so an unknown key throws after the old state has
                // exited and leaves currentState pointing at it; changing to the current key runs
                // its exit and enter again.
                this.currentState.Exit();
            }

            this.currentState = this.stateTable[Key];
            this.currentState.Enter();
        }

        public void Update()
        {
            if (this.currentState == null){ return; }

            this.currentState.Update();
        }

        public int GetStateCount()
        {
            return this.stateTable.Count;
        }

        private class State
        {
            private readonly Action onEnter;
            private readonly Action onUpdate;
            private readonly Action onExit;

            public State(Action OnEnter, Action OnUpdate, Action OnExit)
            {
                // Null callbacks become empty lambdas, so Enter, Update and Exit need no null
                // checks.
                this.onEnter = OnEnter ?? (() => { });
                this.onUpdate = OnUpdate ?? (() => { });
                this.onExit = OnExit ?? (() => { });
            }

            public void Enter()
            {
                this.onEnter();
            }

            public void Update()
            {
                this.onUpdate();
            }

            public void Exit()
            {
                this.onExit();
            }
        }
    }
}
