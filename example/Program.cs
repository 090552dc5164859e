using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Does the engine's part and no more: sets the app-data and writable folders, puts the Starter on
/// a new GameObject (a scene would hold it) and runs frames at 30 a second.
/// Arguments: the app-data folder, the writable folder, the frame count.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Application.streamingAssetsPath = Path.GetFullPath(args[0]);
        Application.persistentDataPath = Path.GetFullPath(args[1]);
        Directory.CreateDirectory(Application.persistentDataPath);
        int frames = int.Parse(args[2]);

        new GameObject("Starter").AddComponent<Starter>();
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.RunFrame(1f / 30);
            Thread.Sleep(1000 / 30);
        }
    }
}
