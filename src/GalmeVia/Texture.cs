/*
 * Holds two string constants naming photo sources, plus a component that stores one Color on a
 * GameObject.
 */
using UnityEngine;
using Framework;

namespace GalmeVia
{
    public class TakePhotoType
    {
         public static string SelectFromPhone = "SelectFromPhone";
         public static string TakePhoto = "TakePhoto";
    }
    public class SpriteColorRecorder : MonoBehaviour
    {
        public Color color;
    }
}
