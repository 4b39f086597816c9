/*
 * Delegates for events that carry an error message or an image path.
 */
namespace ImageResizerUi.EventHandlers {
	public delegate void ErrorHandler(object sender, string message);
	
	public delegate void PreviewHandler(object sender, string imageLoc);
}
