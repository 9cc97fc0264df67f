/*
 * Runs a named page script with arguments, returning a typed result or none.
 */
namespace Cyriren.Platform
{
    using System.Threading.Tasks;

    public interface IJSScriptInvoker
    {
        Task<T> InvokeAsync<T>(string script, params object[] args);

        Task InvokeVoidAsync(string script, params object[] args);
    }
}
