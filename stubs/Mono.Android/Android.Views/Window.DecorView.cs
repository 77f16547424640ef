// Stand-in for Android's Window.DecorView: the window's top view (here its content view), through
// which the launcher finds the page (the WebView) that the user follows a link in.
namespace Android.Views
{
	public partial class Window
	{
		public View DecorView => Content;
	}
}
