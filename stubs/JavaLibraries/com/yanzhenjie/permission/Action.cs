// Stand-in for the permission library's Action (a Java interface): what a request calls when the
// permissions it asked for are granted or denied, with those permissions.
using System.Collections.Generic;

namespace com.yanzhenjie.permission
{
	public interface Action
	{
		void onAction (IList<string> data);
	}
}
