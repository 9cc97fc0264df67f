/*
 * Schedules an action on the main thread; some implementations run it at once.
 */
namespace Cyriren.Presentation
{
    using System;

    public interface IMainThreadDispatcher
    {
        void BeginInvoke(Action action);
    }
}
