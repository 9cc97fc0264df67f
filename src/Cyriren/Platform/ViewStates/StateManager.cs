/*
 * Holds the application and its bar by id. Once Initialize has run, each Changed event sends that
 * one element's whole view state to the callback. GetFullState builds a fresh outer dictionary
 * over the same inner view-state dictionaries. HandleEvent writes a page value back through Set,
 * so an equal value raises nothing.
 */
namespace Cyriren.Platform.ViewStates
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Cyriren.Presentation.Elements;

    /// <summary>
    /// Keeps the view state of the application and its bar in step with the page.
    /// </summary>
    internal class StateManager : IStateManager
    {
        private readonly Dictionary<int, BaseElement> _elements;

        public StateManager(Application application)
        {
            // Ids come from a shared counter, so the two keys differ.
            this._elements = new BaseElement[] { application, application.Bar }.ToDictionary(x => x.Id);
        }

        public void Initialize(Func<Dictionary<int, object>, Task> updateState)
        {
            foreach (var element in this._elements.Values)
            {
                // Each handler captures its own element; the update carries the live ViewState
                // dictionary, not a copy.
                element.Changed += _ => updateState(new Dictionary<int, object> { [element.Id] = element.ViewState });
            }
        }

        public object GetFullState()
        {
            return this._elements.ToDictionary(x => x.Key, x => (object)x.Value.ViewState);
        }

        public void HandleEvent(ViewStateEvent @event)
        {
            // An unknown id throws; the value stays the page's string.
            this._elements[@event.Id].Set(@event.Value, @event.Name);
        }
    }
}
