/*
 * Shows a yes/no prompt by invoking the script function confirm with the message and returns its
 * boolean answer.
 */
using System.Threading.Tasks;

namespace Cyriren.Platform.Blazor;

internal sealed class BrowserPageCloseDialog(IJSScriptInvoker scripts)
    : IPageCloseDialog
{
    public Task<bool> ConfirmAsync(string message)
    {
        return scripts.InvokeAsync<bool>("confirm", message);
    }
}
