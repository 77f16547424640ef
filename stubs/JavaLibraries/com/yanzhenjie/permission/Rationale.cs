// Stand-in for the permission library's Rationale (a Java interface): the app tells the user why
// it asks, then goes on or cancels through the executor.
using Android.Content;

namespace com.yanzhenjie.permission
{
	public interface Rationale
	{
		void showRationale (Context context, object data, RequestExecutor executor);
	}
}
