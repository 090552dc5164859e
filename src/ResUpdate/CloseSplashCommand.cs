/*
 * Completes only after the splash loading view stops progressing. If it is still running,
 * completion waits for its EventProgressCompleted event; otherwise it happens at once.
 */
using UnityEngine;
using Framework;
using ResUpdate;

namespace ResUpdate
{
    public class CloseSplashCommand :Command
    {
        protected override void StartCommand()
        {
            SplashLoadingView loadingView = ((Start.StartContext)_context).loadingView;
            Debug.Log(loadingView.IsProgressing());
            if (loadingView.IsProgressing())
            {
                loadingView.EventProgressCompleted += OnProgressCompleted;
                return;
            }
            OnProgressCompleted();
        }

        private void OnProgressCompleted()
        {
            Debug.Log("OnProgressCompleted");
            ((Start.StartContext)_context).loadingView.EventProgressCompleted -= OnProgressCompleted;
            OnCompleted(Status.Success);
        }
    }
}
