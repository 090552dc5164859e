using System;
using System.Collections;
using Framework;

namespace DragonBones
{
    /// <summary>
    /// 龙骨工厂：异步解析龙骨数据
    /// </summary>
    public class YBUnityFactory : BaseFactory
    {
        public static readonly YBUnityFactory factory = new YBUnityFactory();

        /// <summary>
        /// The parsed data is handed to the callback on a later frame.
        /// </summary>
        public void LoadDataAsync(UnityDragonBonesData data, Action<DragonBonesData> callback)
        {
            MonoSingleton<Scheduler>.instance.StartCoroutine(ParseData(data, callback));
        }

        private IEnumerator ParseData(UnityDragonBonesData data, Action<DragonBonesData> callback)
        {
            yield return null;
            callback(new DragonBonesData { name = data.name });
        }
    }
}
