/*
 * Fetches a remote status file for the current resource version and sets Config.IsInAudit from it.
 * It completes with Success whether or not the load worked.
 */
namespace ResUpdate
{
    using System.Collections.Generic;
    using Framework;
    using MiniJSON;
    using UnityEngine;

    public class CheckIsInAuditCommand : Command
    {
        private static string UrlAuditStatus = "https://xblmathsrc.example/xblsurvival/check/applestore/{0}/status.txt";

        protected override void StartCommand()
        {
            var url = string.Format(UrlAuditStatus, Core.Config.ResVersion);
            // Appending the current tick count makes every request URL different, so a cached copy
            // is not reused.
            ResManager.instance.Load(url + "?" + System.DateTime.Now.Ticks, ResStorageType.Remote, OnAuditStatusLoaded);
        }

        private void OnAuditStatusLoaded(YResource resource)
        {
            if (string.IsNullOrEmpty(resource.error))
            {
                // Only a status of 1 sets true. After a load error, IsInAudit keeps its previous
                // value.
                Core.Config.IsInAudit = System.Convert.ToInt32(((Dictionary<string, object>)Json.Deserialize(resource.GetText()))["status"].ToString()) == 1;
            }

            OnCompleted(Status.Success);
        }
    }
}
