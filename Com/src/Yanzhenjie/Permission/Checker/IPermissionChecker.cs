using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Checker {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission.checker']/interface[@name='PermissionChecker']"
	[Register ("com/yanzhenjie/permission/checker/PermissionChecker", "", "Com.Yanzhenjie.Permission.Checker.IPermissionCheckerInvoker")]
	public partial interface IPermissionChecker : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.checker']/interface[@name='PermissionChecker']/method[@name='hasPermission' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String...']]"
		[Register ("hasPermission", "(Landroid/content/Context;[Ljava/lang/String;)Z", "GetHasPermission_Landroid_content_Context_arrayLjava_lang_String_Handler:Com.Yanzhenjie.Permission.Checker.IPermissionCheckerInvoker, solvelin")]
		bool HasPermission (global::Android.Content.Context p0, params string[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.checker']/interface[@name='PermissionChecker']/method[@name='hasPermission' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("hasPermission", "(Landroid/content/Context;Ljava/util/List;)Z", "GetHasPermission_Landroid_content_Context_Ljava_util_List_Handler:Com.Yanzhenjie.Permission.Checker.IPermissionCheckerInvoker, solvelin")]
		bool HasPermission (global::Android.Content.Context p0, global::System.Collections.Generic.IList<string> p1);

	}
}
