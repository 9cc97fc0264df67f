namespace Cyriren.Presentation
{
    using System;
    using System.Linq.Expressions;

    using Cyriren.Presentation.Elements;

    /// <summary>
    /// Logic attached to one element. CyrirenServiceProviderFactory creates it and starts it on the element.
    /// </summary>
    public abstract class Controller<T>
        where T : BaseElement
    {
        protected T Element { get; private set; }

        internal void Start(T element)
        {
            this.Element = element;
            this.Start();
        }

        protected virtual void Start()
        {
        }

        /// <summary>
        /// Runs the action now and again each time the tracked property of its element changes.
        /// </summary>
        protected void InvokeAndTrack<TValue>(Expression<Func<TValue>> track, Action action)
        {
            var property = (MemberExpression)track.Body;
            var element = (BaseElement)Expression.Lambda(property.Expression).Compile().DynamicInvoke();
            element.Changed += name =>
            {
                if (name == property.Member.Name)
                {
                    action();
                }
            };
            action();
        }
    }
}
