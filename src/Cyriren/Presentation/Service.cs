namespace Cyriren.Presentation
{
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Resolves services from the container that CyrirenServiceProviderFactory built.
    /// </summary>
    public static class Service<T>
    {
        public static T GetInstance()
        {
            return CyrirenServiceProviderFactory.ServiceProvider.GetRequiredService<T>();
        }
    }
}
