using UnityEngine;

namespace GalmeVia
{
    public class SpriteColorRecorder : MonoBehaviour
    {
    }
}
