/*
 * Starts the Blazor platform with a new Application element as root.
 */
using Cyriren.Platform.Blazor;
using Cyriren.Presentation.Elements;

await Platform.StartApplication(new Application());
