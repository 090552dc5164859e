// Stand-in for the engine's UnityEngine.Bounds: a box given by its center and size.
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Vector3 min
        {
            get { return new Vector3(center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2); }
        }

        public Vector3 max
        {
            get { return new Vector3(center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2); }
        }
    }
}
