/*
 * Asks the page to confirm a message and returns the user's answer.
 */
namespace Cyriren.Platform
{
    using System.Threading.Tasks;

    public interface IPageCloseDialog
    {
        Task<bool> ConfirmAsync(string message);
    }
}
