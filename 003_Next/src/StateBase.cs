namespace Next
{
    /// <summary>
    /// ステートテンプレート
    /// </summary>
    public class StateBase<T>
    {
        /// <summary>
        /// Nothing in this class assigns the id, so it stays 0 unless a subclass sets it.
        /// </summary>
        protected int _id;
        protected string _name;

        /// <param name="name">ステート名</param>
        public StateBase(string name)
        {
            // The name is stored as given. A null name is kept and returned by Name.
            _name = name;
        }

        /// <summary>
        /// ステートID
        /// </summary>
        public int Id
        {
            get { return this._id; }
        }

        /// <summary>
        /// ステート名
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// ステート開始時に実行
        /// </summary>
        public virtual void Enter(T owner)
        {
        }

        /// <summary>
        /// ステート更新時に実行
        /// </summary>
        public virtual void Update(T owner)
        {
        }

        /// <summary>
        /// ステート終了時に実行
        /// </summary>
        public virtual void Exit(T owner)
        {
        }
    }
}
