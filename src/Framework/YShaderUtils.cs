/*
 * Finds shaders by name, first among those Unity can already locate and then in a retained shader
 * bundle whose contents are indexed once in SetResource.
 */
using UnityEngine;
using System.Collections.Generic;
using Framework;

namespace Framework {
	public class YShaderUtils {
		private static YResource _resourceShader;
		private static Dictionary<string, Shader> _mapName2shader;

		public static void SetResource(YResource resource) {
			_resourceShader = resource;
			_resourceShader.Retain();

			_mapName2shader = new Dictionary<string, Shader>();
			var shaders = _resourceShader.GetAsset<AssetBundle>().LoadAllAssets();
			// Each asset is cast to Shader and added by name, so the bundle must hold only
			// shaders, each with a distinct name.
			foreach (Shader shader in shaders) {
				_mapName2shader.Add(shader.name, shader);
			}
		}

		public static void Clear() {
			if (_resourceShader != null) {
				_resourceShader.Release();
				_resourceShader = null;
				_mapName2shader = null;
			}
		}

		public static Shader Find(string shaderName) {
			Shader shader = Shader.Find(shaderName);
			if (shader == null) {
				// Throws KeyNotFoundException when the name is found in neither place, and
				// NullReferenceException if no bundle is set.
				shader = _mapName2shader[shaderName];
			}

			return shader;
		}
	}
}
