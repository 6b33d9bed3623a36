/*
 * Mission object variant that only sets its target type to 15.
 */
namespace PelnoTra
{
    public class UseableObject : MissionObject
    {
        public UseableObject()
        {
            this.m_targetType = 15;
        }
    }
}
