// Stand-in for UnityEngine.Quaternion (the Unity engine is not rebuilt): the members the game calls.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        /// <summary>A rotation by Euler angles in degrees (z, then x, then y, as Unity turns).</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            double rx = x * System.Math.PI / 360, ry = y * System.Math.PI / 360, rz = z * System.Math.PI / 360;
            double cx = System.Math.Cos(rx), sx = System.Math.Sin(rx), cy = System.Math.Cos(ry), sy = System.Math.Sin(ry), cz = System.Math.Cos(rz), sz = System.Math.Sin(rz);
            return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz), (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
        }
    }
}
