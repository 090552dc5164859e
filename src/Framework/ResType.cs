/*
 * Resource kinds as enum values numbered from zero in declared order.
 */
namespace Framework
{
    //资源类型
    public enum ResType
    {
        AssetBundle,
        Texture,
        Text,
        Prefab,
        Material,
        Bytes,
        AudioClip,
        VideoClip,
    }
}
