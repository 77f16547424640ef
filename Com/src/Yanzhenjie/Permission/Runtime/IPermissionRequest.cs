using System;
using Android.Runtime;
using Com.Yanzhenjie.Permission;

namespace Com.Yanzhenjie.Permission.Runtime {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/interface[@name='PermissionRequest']"
    [Register("com/yanzhenjie/permission/runtime/PermissionRequest", "", "Com.Yanzhenjie.Permission.Runtime.IPermissionRequestInvoker")]
    public interface IPermissionRequest : IJavaObject, Java.Interop.IJavaPeerable {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/interface[@name='PermissionRequest']/method[@name='onDenied' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Action']]"
        [Register ("onDenied", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetOnDenied_Lcom_yanzhenjie_permission_Action_Handler:Com.Yanzhenjie.Permission.Runtime.IPermissionRequestInvoker, solvelin")]
        IPermissionRequest OnDenied (Com.Yanzhenjie.Permission.IAction p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/interface[@name='PermissionRequest']/method[@name='onGranted' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Action']]"
        [Register ("onGranted", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetOnGranted_Lcom_yanzhenjie_permission_Action_Handler:Com.Yanzhenjie.Permission.Runtime.IPermissionRequestInvoker, solvelin")]
        IPermissionRequest OnGranted (Com.Yanzhenjie.Permission.IAction p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/interface[@name='PermissionRequest']/method[@name='permission']"
        [Register ("permission", "([Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetPermission_arrayLjava_lang_String_Handler:Com.Yanzhenjie.Permission.Runtime.IPermissionRequestInvoker, solvelin")]
        IPermissionRequest Permission (params string[] p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/interface[@name='PermissionRequest']/method[@name='rationale' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Rationale']]"
        [Register ("rationale", "(Lcom/yanzhenjie/permission/Rationale;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetRationale_Lcom_yanzhenjie_permission_Rationale_Handler:Com.Yanzhenjie.Permission.Runtime.IPermissionRequestInvoker, solvelin")]
        IPermissionRequest Rationale (Com.Yanzhenjie.Permission.IRationale p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/interface[@name='PermissionRequest']/method[@name='start']"
        [Register ("start", "()V", "GetStartHandler:Com.Yanzhenjie.Permission.Runtime.IPermissionRequestInvoker, solvelin")]
        void Start ();
    }

}
