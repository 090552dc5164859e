/*
 * Loads config.txt and then channel.txt one after the other, decoding each into Config, and
 * completes only after both have been decoded.
 */
namespace ResUpdate
{
    using Core;
    using Framework;

    public class InitConfigCommand:Command
    {
        private string _urlConfig;
        private string _urlChannelConfig;

        protected override void StartCommand()
        {
            _urlConfig = FileUtil.GetFileUrl("config.txt");
            _urlChannelConfig = FileUtil.GetFileUrl("channel.txt");
            ResManager.instance.Load(_urlConfig, ResStorageType.Remote, OnConfigLoaded);
        }

        private void OnConfigLoaded(YResource resource)
        {
            Config.Decode(resource.GetText());
            // The channel file is requested only after the main config is decoded, so
            // DecodeChannel always runs second.
            ResManager.instance.Load(_urlChannelConfig, ResStorageType.Remote, OnChannelConfigLoaded);
        }

        private void OnChannelConfigLoaded(YResource resource)
        {
            Config.DecodeChannel(resource.GetText());
            OnCompleted(Status.Success);
        }
    }
}
