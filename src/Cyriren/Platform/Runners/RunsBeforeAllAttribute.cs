namespace Cyriren.Platform.Runners
{
    using System;

    /// <summary>
    /// Marks a controller that CyrirenServiceProviderFactory starts before all others.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RunsBeforeAllAttribute : Attribute
    {
    }
}
