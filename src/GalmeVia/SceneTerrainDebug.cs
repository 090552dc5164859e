/*
 * A component that holds a terrain byte asset assigned in the Inspector.
 */
namespace GalmeVia
{
    using UnityEngine;

    public class SceneTerrainDebug : MonoBehaviour
    {
        public TextAsset sceneTerrainBytes;
    }
}
