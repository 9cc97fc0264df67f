namespace Cyriren.Presentation.Elements
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// An element with a unique id and a view state (property name -> value) that goes to the page.
    /// </summary>
    public abstract class BaseElement
    {
        private static int _lastId;

        public int Id { get; } = Interlocked.Increment(ref _lastId);

        public Dictionary<string, object> ViewState { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Raised with the property name when a view-state value really changes; an equal value
        /// raises nothing.
        /// </summary>
        public event Action<string> Changed;

        protected T Get<T>([CallerMemberName] string name = null)
        {
            return this.ViewState.TryGetValue(name, out var value) ? (T)value : default;
        }

        internal void Set(object value, [CallerMemberName] string name = null)
        {
            if (!Equals(this.Get<object>(name), value))
            {
                this.ViewState[name] = value;
                this.Changed?.Invoke(name);
            }
        }
    }
}
