/*
 * Root element: only AccentTopNavigationButton lives in its view state and raises Changed. The
 * bar, host address, culture and URL opener are plain properties that are never part of that
 * state.
 */
namespace Cyriren.Presentation.Elements
{
    using System;
    using System.Globalization;

    public class Application : BaseElement
    {
        /// <summary>
        /// Static, so it is shared by every Application.
        /// </summary>
        public static PlatformType PlatformType { get; set; }

        public Bar Bar { get; } = new Bar();

        public bool AccentTopNavigationButton
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }

        public Uri HostBaseAddress { get; set; }

        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        /// <summary>
        /// Set by the platform; OpenUrl goes through it.
        /// </summary>
        public Action<string, bool> OpenUrlDelegate { get; set; }

        public void OpenUrl(string url, bool newWindow)
        {
            // Throws if the platform has not yet set OpenUrlDelegate.
            this.OpenUrlDelegate.Invoke(url, newWindow);
        }
    }
}
