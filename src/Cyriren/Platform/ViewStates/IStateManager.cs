/*
 * Links elements to the page: Initialize hooks change updates, GetFullState snapshots everything,
 * HandleEvent applies page edits.
 */
namespace Cyriren.Platform.ViewStates
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IStateManager
    {
        void Initialize(Func<Dictionary<int, object>, Task> updateState);

        object GetFullState();

        void HandleEvent(ViewStateEvent @event);
    }
}
