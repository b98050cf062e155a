/*
 * Gives serializable transfer objects a typed Id with identity-based equality: objects of the same
 * runtime type are equal when both hold the same non-default Id.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.Framework.DataTransferObjects
{
    [DataContract]
    [Serializable]
    public abstract class DataTransferObjectBase<TKey>
    {
        [DataMember]
        public TKey Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        private TKey _id = default(TKey);

        protected DataTransferObjectBase() { }
        

        public override bool Equals(object obj)
        {
            // Because the runtime types must match exactly, a derived object and a base object
            // never match, even with equal Ids.
            return ReferenceEquals(this, obj) || (obj != null &&
                    obj.GetType() == GetType() &&
                    MatchingIds((DataTransferObjectBase<TKey>)obj));
        }

        public override int GetHashCode()
        {
            // An unset Id falls back to reference hashing, which agrees with Equals never pairing
            // default Ids.
            if (Id == null || Id.Equals(default(TKey)))
            {
                return base.GetHashCode();
            }

            return Id.GetHashCode();
        }

        private bool MatchingIds(DataTransferObjectBase<TKey> obj)
        {
			bool isMatching = false;
            // Both Ids must be set, so two int-keyed objects with Id 0 are unequal unless they are
            // the same instance.
            if (Id != null && !Id.Equals(default(TKey)) && obj.Id != null && !obj.Id.Equals(default(TKey)))
            {
                isMatching = Id.Equals(obj.Id);
            }

			return isMatching;
		}
	}
}
