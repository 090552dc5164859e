/*
 * Declares an empty component with no behaviour of its own.
 */
using UnityEngine;

namespace Framework
{
    public class FindDragonBoneByIndex : MonoBehaviour
    {
    }
}
