/*
 * A startup command that lets a server override local config values. It always completes with
 * Success, so a missing network or a failed request leaves the local config in place and the
 * startup sequence still goes on.
 */
namespace GalmeVia.Scripts.Start
{
    using System.Collections.Generic;
    using Framework;
    using MiniJSON;
    using UnityEngine;

    public class InitConfigFromServer: Command
    {
        protected override void StartCommand()
        {
            // With no network, the request is skipped entirely.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                OnCompleted(Status.Success);
                return;
            }

            HttpRequest_JsonData request = new HttpRequest_JsonData(Core.Config.UrlConfig);
            request.TimeOutSecond = 3;
            request.AddParameter("env", Core.Config.Env);
            request.AddParameter("appName", "xblsurvival");
            request.AddParameter("channel", Core.Config.ChannelId);
            request.AddParameter("ver", Core.Config.LocalVersion);
            HttpManager.instance.Request(request, OnServerConfigLoaded);
        }

        private void OnServerConfigLoaded(HttpResponse response)
        {
            if (string.IsNullOrEmpty(response.error))
            {
                // The response must be an HttpResponse_Lua whose text is a JSON object; its
                // entries are passed to Config.OverrideFromServer.
                Core.Config.OverrideFromServer((Dictionary<string, object>)Json.Deserialize(((HttpResponse_Lua)response).text));
            }

            OnCompleted(Status.Success);
        }
    }
}
