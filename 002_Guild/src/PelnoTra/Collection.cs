/*
 * Mission object variant that only sets its target type to 13.
 */
namespace PelnoTra
{
    using UniScene;
    
    public class Collection : MissionObject
    {
        public Collection()
        {
            this.m_targetType = 13;
        }
    }
}
