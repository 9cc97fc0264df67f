/*
 * Element whose only view-state value is an error message.
 */
namespace Cyriren.Presentation.Elements
{
    public class Bar : BaseElement
    {
        public string ErrorMessage
        {
            get => this.Get<string>();
            set => this.Set(value);
        }
    }
}
