/*
 * Object key that wraps one 64-bit id, with equality and hashing based on that id.
 */
namespace Common.Logic
{
    public struct SGUID_KEY
    {
        public ulong un64ObjID;

        public static SGUID_KEY Zero()
        {
            SGUID_KEY stGuid;
            stGuid.un64ObjID = 0;
            return stGuid;
        }

        /// <summary>
        /// == and != compare the id alone and need no boxing, unlike Equals.
        /// </summary>
        public static bool operator ==(SGUID_KEY rsKey, SGUID_KEY rsRight)
        {
            return rsKey.un64ObjID == rsRight.un64ObjID;
        }

        public static bool operator !=(SGUID_KEY rsKey, SGUID_KEY rsRight)
        {
            return rsKey.un64ObjID != rsRight.un64ObjID;
        }

        /// <summary>
        /// Returns true only for a boxed SGUID_KEY with the same id. Null or any other type gives
        /// false.
        /// </summary>
        public override bool Equals(object pcObj)
        {
            if (pcObj == null || pcObj.GetType() != GetType())
            {
                return false;
            }

            SGUID_KEY rsRight = (SGUID_KEY)pcObj;
            if (!base.Equals(rsRight))
            {
                return false;
            }


            if (un64ObjID != rsRight.un64ObjID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the default struct hashing over its one field, so keys with equal ids hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
