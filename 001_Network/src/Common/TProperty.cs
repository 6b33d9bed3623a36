namespace Common
{
    /// <summary>
    /// A property bonus: the property's id, its value, and whether the value is a rate.
    /// </summary>
    public class TProperty
    {
        public int id;
        public float value;
        public bool calcType;
    }
}
