/*
 * Chooses the culture for the whole app. A name returned by blazorCulture.get wins; otherwise the
 * given default is used and written back through blazorCulture.set. The chosen culture becomes the
 * default for all threads.
 */
namespace Cyriren.Platform.Blazor
{
    using System.Globalization;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.JSInterop;

    /// <summary>
    ///     基于 WASM 的应用程序扩展类。
    /// </summary>
    public static class WebAssemblyHostExtension
    {
        /// <summary>
        ///     配置默认语言。
        /// </summary>
        /// <param name="host">基于 WASM 的宿主。</param>
        /// <param name="defaultCulture">默认语言。</param>
        /// <returns>异步任务。</returns>
        public static async Task SetDefaultCulture(this WebAssemblyHost host, CultureInfo defaultCulture)
        {
            var js = host.Services.GetRequiredService<IJSRuntime>();
            var result = await js.InvokeAsync<string>("blazorCulture.get");

            var culture = defaultCulture;
            if (result != null)
            {
                // An unrecognised stored name makes the CultureInfo constructor throw
                // CultureNotFoundException.
                culture = new CultureInfo(result);
            }
            else
            {
                await js.InvokeVoidAsync("blazorCulture.set", culture.Name);
            }

            // These are set before the host runs, so threads without their own culture format with
            // this one.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
