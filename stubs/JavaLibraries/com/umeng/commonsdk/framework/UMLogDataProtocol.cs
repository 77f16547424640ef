// Stand-in for the analytics SDK's UMLogDataProtocol (a Java interface) and its nested Java enum
// UMBusinessType, which the binding registers by package; nothing here uses its constants.
namespace com.umeng.commonsdk.framework
{
	public interface UMLogDataProtocol
	{
		public sealed class UMBusinessType
		{
			UMBusinessType ()
			{
			}
		}
	}
}
