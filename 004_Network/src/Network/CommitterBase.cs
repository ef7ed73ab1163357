/*
 * Shared base for the committers. stage or commit(data) stores the rows, and commit() collects SQL
 * from getSql, shows the loading viewer if there is one, and passes the statements to Database
 * with Database.LockType.Write. The complete callback then clears the rows, sets Completed and
 * hides the viewer. getSql sends each row whose delete_flg equals 1 to createDeleteSql and every
 * other row to createUpdateSql, both of which the subclasses supply.
 */
using System.Collections.Generic;
using Model;


namespace Network
{
    public abstract class CommitterBase : ICommitter
    {

        public const string DeleteFlagName = "delete_flg";
        public const long DeleteFlagDeletedValue = 1;

        protected CommitterBase()
        {
        }

        public bool Completed
        {
            get;
            private set;
        }

        protected IEnumerable<object> Data
        {
            get;
            set;
        }

        public void stage(IEnumerable<object> data)
        {
            Data = data;
        }

        public void commit(IEnumerable<object> data)
        {
            Data = data;
            commit();
        }

        private static bool isDeleted(IDictionary<string, object> data)
        {
            // The flag value must be a string holding a number, because any other type makes the
            // cast throw; for example, "1" counts as deleted and "0" does not.
            return data.ContainsKey(DeleteFlagName) && long.Parse((string)data[DeleteFlagName]) == DeleteFlagDeletedValue;
        }

        public virtual void commit()
        {
            // Building the list runs all of getSql before the database call, so Data must already
            // be set.
            var sql = new List<string>(this.getSql());
            if (UniqueComponent<ViewerManager>.Instance.LoadingViewer != null) UniqueComponent<ViewerManager>.Instance.LoadingViewer.Show();
            Database.Instance.execute(sql, Database.LockType.Write, this.complete);
        }

        public virtual IEnumerable<string> getSql()
        {
            foreach (IDictionary<string, object> item in Data)
            {
                if (isDeleted(item))
                {
                    foreach (string sql in createDeleteSql(item))
                    {
                        yield return sql;
                    }
                }
                else
                {
                    foreach (string sql in createUpdateSql(item))
                    {
                        yield return sql;
                    }
                }
            }
        }

        public void complete()
        {
            Data = null;
            Completed = true;
            if (UniqueComponent<ViewerManager>.Instance.LoadingViewer != null) UniqueComponent<ViewerManager>.Instance.LoadingViewer.Hide();
        }

        public abstract IEnumerable<string> createUpdateSql(IDictionary<string, object> data);
        public abstract IEnumerable<string> createDeleteSql(IDictionary<string, object> data);
    }

}
