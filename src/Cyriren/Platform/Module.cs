namespace Cyriren.Platform
{
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// A part of the application that registers its services and may start once the host is built.
    /// </summary>
    public abstract class Module
    {
        public abstract void ConfigureServices(IServiceCollection services);

        public virtual void Start()
        {
        }
    }
}
