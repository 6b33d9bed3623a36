using System;
using System.Collections.Generic;
using Network.Messages;

namespace PelnoTra
{
    /// <summary>
    /// A character's properties by RolebaseAttribute: numbers and texts, as the server sets them.
    /// </summary>
    public class RolePropertyComponent
    {
        readonly Dictionary<RolebaseAttribute, object> m_values = new Dictionary<RolebaseAttribute, object>();

        /// <summary>The property as T; T's default while it is not set.</summary>
        public T GetBaseProp<T>(RolebaseAttribute attr)
        {
            object value;
            if (!m_values.TryGetValue(attr, out value))
            {
                return default(T);
            }

            return (T)Convert.ChangeType(value, typeof(T));
        }

        public void SetBaseProp(RolebaseAttribute attr, object value)
        {
            m_values[attr] = value;
        }

        /// <summary>Whether the character fights now (the world sets it).</summary>
        public bool inCombat;

        public bool IsInCombatState()
        {
            return inCombat;
        }

        /// <summary>The lowest enhance level of the worn equipment, which the role's model shows.</summary>
        public int minEnhanceLevel
        {
            get { return GetBaseProp<int>(RolebaseAttribute.MinEnhanceLevel); }
        }
    }
}
