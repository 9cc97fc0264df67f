/*
 * Sending commands to the page: Initialize supplies the callback that every later SendCommand
 * passes each command to.
 */
namespace Cyriren.Platform.ViewStates.Commands
{
    using System;
    using System.Threading.Tasks;

    public interface ICommandManager
    {
        void Initialize(Func<BaseViewStateCommand, Task> sendCommand);

        Task SendCommand(BaseViewStateCommand command);
    }
}
