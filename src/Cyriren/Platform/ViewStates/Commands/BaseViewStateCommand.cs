namespace Cyriren.Platform.ViewStates.Commands
{
    /// <summary>
    /// A command for the page script, which tells commands apart by Name.
    /// </summary>
    public abstract record BaseViewStateCommand
    {
        public string Name => this.GetType().Name;
    }
}
