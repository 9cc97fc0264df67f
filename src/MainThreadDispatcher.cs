/*
 * Runs each action inline on the calling thread, so BeginInvoke returns only after the action
 * finishes.
 */
namespace Cyriren.Platform.Blazor
{
    using System;

    using Cyriren.Presentation;

    internal class MainThreadDispatcher : IMainThreadDispatcher
    {
        public void BeginInvoke(Action action)
        {
            action.Invoke();
        }
    }
}
