namespace Cyriren.Platform.Commands
{
    using System;
    using System.Threading.Tasks;

    using Cyriren.Platform.ViewStates.Commands;

    /// <summary>
    /// Hands each command to the callback that the root component gives it.
    /// </summary>
    internal class CommandManager : ICommandManager
    {
        private Func<BaseViewStateCommand, Task> _sendCommand;

        public void Initialize(Func<BaseViewStateCommand, Task> sendCommand)
        {
            this._sendCommand = sendCommand;
        }

        public Task SendCommand(BaseViewStateCommand command)
        {
            return this._sendCommand(command);
        }
    }
}
