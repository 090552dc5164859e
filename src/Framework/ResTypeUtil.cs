/*
 * Decides a resource's type from its file extension through a fixed lookup table.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Framework
{
	public static class ResTypeUtil
	{
		private static readonly Dictionary<string, ResType> _mapExt2resType = new Dictionary<string, ResType> {
			{ ".ab", ResType.AssetBundle },
			{ ".jpg", ResType.Texture },
			{ ".png", ResType.Texture },
			{ ".txt", ResType.Text },
			{ ".prefab", ResType.Prefab },
			{ ".mat", ResType.Material },
			{ ".bytes", ResType.Bytes },
			{ ".json", ResType.Text },
			{ ".asset", ResType.Bytes },
			{ ".mp3", ResType.AudioClip },
			{ ".wav", ResType.AudioClip },
			{ ".mp4", ResType.VideoClip },
			{ ".avi", ResType.VideoClip }
		};

		public static ResType GetFileResType(string path)
		{
			ResType resType;
			string ext = Path.GetExtension(path);
			// The lookup is case-sensitive and includes the dot. An unknown or missing extension
			// falls back to Text: "icon.PNG" and "config" both give Text, while "icon.png" gives
			// Texture.
			if (!_mapExt2resType.TryGetValue(ext, out resType)) {
				resType = ResType.Text;
			}
			return resType;
		}
	}
} //namespace Framework
