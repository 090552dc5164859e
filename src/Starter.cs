using Framework;
using GalmeVia.Scripts.Start;
using ResUpdate;
using Start;
using UnityEngine;
using Version = Framework.Version;

/// <summary>
/// 启动器：读取应用和本地的版本，再按顺序执行启动命令
/// </summary>
public class Starter : MonoSingleton<Starter>
{
    private const string VersionFile = "version.txt";
    private StartContext _context;
    private MacroCommand _command;

    private void Start()
    {
        // Made first, so it reports the first error of the whole start.
        _ = MonoSingleton<GalmeVia.ErrorHandler>.instance;
        _context = new StartContext();
        _context.loadingView = new SplashLoadingView();
        ResManager.instance.Load(FileUtil.GetAppFileUrl(VersionFile), ResStorageType.Remote, OnAppVersionLoaded);
    }

    private void OnAppVersionLoaded(YResource resource)
    {
        _context.appVersion = new Version();
        _context.appVersion.Decode(resource.GetText());
        ResManager.instance.Load(FileUtil.GetLocalShareFileUrl(VersionFile), ResStorageType.Remote, OnLocalVersionLoaded);
    }

    /// <summary>
    /// Until resources are downloaded there is no local version file, and the app's version stands.
    /// </summary>
    private void OnLocalVersionLoaded(YResource resource)
    {
        _context.localVersion = _context.appVersion;
        if (string.IsNullOrEmpty(resource.error))
        {
            _context.localVersion = new Version();
            _context.localVersion.Decode(resource.GetText());
        }
        Core.Config.LocalVersion = _context.localVersion.version;
        Core.Config.ResVersion = _context.localVersion.version;

        // The config comes first; the server config, the index files and the add-on cleanup need
        // nothing of each other; the version checks read the config the server may override.
        _command = new MacroCommand();
        _command.AddComand(new InitConfigCommand());
        _command.AddParallelCommands(new Command[] { new InitConfigFromServer(), new InitResManagerCommand(), new RemoveUnuseAddonPackageData() });
        _command.AddParallelCommands(new Command[] { new CheckVersionCommand(), new CheckIsInAuditCommand() });
        _command.AddComand(new CloseSplashCommand());
        _command.completedEvent += OnStartCompleted;
        _command.Start(_context);
    }

    private void OnStartCompleted(Command command)
    {
        Debug.Log("start commands completed: " + command.status);
        MonoSingleton<LuaManager>.instance.StartMain();
    }
}
