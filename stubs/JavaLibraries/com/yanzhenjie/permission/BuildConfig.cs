// Stand-in for the permission library's BuildConfig (a Java class): its build's constants.
namespace com.yanzhenjie.permission
{
	public sealed class BuildConfig
	{
		public static readonly bool DEBUG = false;
		public static readonly string APPLICATION_ID = "com.yanzhenjie.permission";
		public static readonly string BUILD_TYPE = "release";
		public static readonly string FLAVOR = "";
		public static readonly int VERSION_CODE = -1;
		public static readonly string VERSION_NAME = "";
	}
}
