// Stand-in for the permission library's Setting (a Java interface): a settings page of the device
// that the user can be sent to.
namespace com.yanzhenjie.permission
{
	public interface Setting
	{
		void start (int requestCode);
	}
}
