// Stand-in for Prism 6 (Prism.Wpf): Prism.Interactivity.InteractionRequest.INotification.
namespace Prism.Interactivity.InteractionRequest
{
    public interface INotification
    {
        string Title { get; set; }

        object Content { get; set; }
    }
}
