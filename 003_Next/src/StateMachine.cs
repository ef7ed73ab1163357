using System.Collections.Generic;

namespace Next
{
    /// <summary>
    /// States of one owner, found by their names; no state runs until ChangeState is first called.
    /// </summary>
    public class StateMachine<T>
    {
        private readonly T owner;
        private readonly Dictionary<string, StateBase<T>> states = new Dictionary<string, StateBase<T>>();
        private StateBase<T> currentState;

        public StateMachine(T owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adding a second state of the same name throws, as Dictionary.Add does.
        /// </summary>
        public void AddState(StateBase<T> state)
        {
            states.Add(state.Name, state);
        }

        /// <summary>
        /// The current state exits before the named one enters; an unknown name throws before
        /// either runs.
        /// </summary>
        public void ChangeState(string name)
        {
            StateBase<T> next = states[name];
            if (currentState != null)
            {
                currentState.Exit(owner);
            }
            currentState = next;
            currentState.Enter(owner);
        }

        public void Update()
        {
            if (currentState != null)
            {
                currentState.Update(owner);
            }
        }
    }
}
