namespace Cyriren.Platform.ViewStates
{
    /// <summary>
    /// A view-state value that the page changed on the element with the given id.
    /// </summary>
    public record ViewStateEvent(int Id, string Name, string Value);
}
