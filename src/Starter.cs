using System.Collections;
using Framework;
using GalmeVia.Scripts.Start;
using ResUpdate;
using Start;
using UnityEngine;
using Version = Framework.Version;

/// <summary>
/// 启动器：读取版本，按顺序执行启动命令
/// </summary>
public class Starter : MonoSingleton<Starter>
{
    private const string VersionFile = "version.txt";
    private StartContext _context;
    private MacroCommand _command;

    private IEnumerator Start()
    {
        _context = new StartContext();
        _context.loadingView = new SplashLoadingView();

        WWW appVersion = new WWW(FileUtil.GetAppFileUrl(VersionFile));
        yield return appVersion;
        _context.appVersion = new Version();
        _context.appVersion.Decode(appVersion.text);

        // Until resources are downloaded, the local version is the app's own.
        WWW localVersion = new WWW(FileUtil.GetLocalShareFileUrl(VersionFile));
        yield return localVersion;
        _context.localVersion = _context.appVersion;
        if (string.IsNullOrEmpty(localVersion.error))
        {
            _context.localVersion = new Version();
            _context.localVersion.Decode(localVersion.text);
        }
        Core.Config.LocalVersion = _context.localVersion.version;
        Core.Config.ResVersion = _context.localVersion.version;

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
    }
}
