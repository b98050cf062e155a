/*
 * Base for persisted objects: it holds an Id and defines equality by Id once the Id is set, and by
 * reference before that.
 */
using System;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 业务对象基类: 标识及按标识的相等比较
    /// </summary>
    [Serializable]
    public abstract class BusinessBase<TId>
    {
        private TId _id = default(TId);

        protected BusinessBase() { }

        public virtual TId Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public override bool Equals(object obj)
        {
            BusinessBase<TId> other = obj as BusinessBase<TId>;
            // GetClass unwraps NHibernate proxies, so a proxy and a loaded object of the same
            // class compare by Id.
            if (other == null || NHibernate.NHibernateUtil.GetClass(other) != NHibernate.NHibernateUtil.GetClass(this))
            {
                return false;
            }
            if (IsTransient() || other.IsTransient())
            {
                return ReferenceEquals(this, other);
            }
            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            // The hash changes when Id is assigned, so a hashed collection must not hold the
            // object across that change.
            return IsTransient() ? base.GetHashCode() : Id.GetHashCode();
        }

        private bool IsTransient()
        {
            // For example, 0 for an int Id counts as unsaved.
            return Id == null || Id.Equals(default(TId));
        }
    }
}
