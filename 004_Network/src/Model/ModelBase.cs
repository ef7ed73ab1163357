/*
 * Supplies the common base for the table models: a table name, a column schema built on first use,
 * and serialize/deserialize hooks that subclasses override. ModelBaseForMaster adds no behaviour
 * of its own; each of its overrides forwards to ModelBase.
 */
using System.Collections.Generic;
using UnityLibs;
using System.Collections;

namespace Model
{
    public abstract class ModelBase : IModel
    {
        private List<Schema> schemas;
        public abstract string TableName { get; }

        protected ModelBase()
        {
        }
        public List<Schema> Schemas
        {
            get
            {
                // The schema is built only on first access. The subclass setSchema overrides
                // ignore the null argument and pass their own list to the base.
                if (schemas == null)
                {
                    setSchema(null);
                }
                return schemas;
            }
        }

        protected virtual void setSchema(List<Schema> param)
        {
            this.schemas = new List<Schema>();
            this.schemas.AddRange(param);
        }

        public abstract List<Column> serialize();
        /// <summary>
        /// Subclasses build their column list and pass it here; the base returns it unchanged.
        /// </summary>
        protected virtual List<Column> serialize(List<Column> param)
        {
            return param;
        }
        public virtual void deserialize(Hashtable param)
        {
        }
        /// <summary>
        /// Yields no index statements unless a subclass overrides this.
        /// </summary>
        public virtual IEnumerable<string> createIndexSql()
        {
            yield break;
        }
    }

    public abstract class ModelBaseForMaster : ModelBase
    {
        protected ModelBaseForMaster()
        {
        }

        protected override void setSchema(List<Schema> param)
        {
            base.setSchema(param);
        }

        protected override List<Column> serialize(List<Column> param)
        {
            return base.serialize(param);
        }
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param as Hashtable);
        }

        public override IEnumerable<string> createIndexSql()
        {
            foreach (var index in base.createIndexSql())
            {
                yield return index;
            }

        }
    }

}
