/*
 * Forwards JavaScript function calls and their arguments to the injected IJSRuntime, returning its
 * deserialized result or completion unchanged.
 */
using System.Threading.Tasks;
using Microsoft.JSInterop;

namespace Cyriren.Platform.Blazor
{
    internal class JSScriptInvoker : IJSScriptInvoker
    {
        private IJSRuntime _jsRuntime;
        public JSScriptInvoker(IJSRuntime jsRuntime)
        {
            _jsRuntime = jsRuntime;
        }

        public async Task<T> InvokeAsync<T>(string script,params object[] args)
        {
            // The args array is handed straight to the runtime's params parameter, so each element
            // becomes a separate JavaScript argument rather than one array argument.
            return await _jsRuntime.InvokeAsync<T>(script, args);
        }
        public async Task InvokeVoidAsync(string script, params object[] args)
        {
            await _jsRuntime.InvokeVoidAsync(script, args);
        }


    }
}
