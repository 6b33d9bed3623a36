using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// An operator's exchange activity page (one page for each exchange type).
    /// </summary>
    public class OperatorActivity : MonoBehaviour
    {
        /// <summary>The exchange type it shows.</summary>
        public int type;
    }
}
