/*
 * An empty MonoBehaviour that can be attached but adds no behavior of its own.
 */
using UnityEngine;

namespace Framework
{
    public class UIAddColorFilter : MonoBehaviour
    {
    }
}
