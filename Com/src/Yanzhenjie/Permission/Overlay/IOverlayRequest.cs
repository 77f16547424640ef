using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Overlay {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission.overlay']/interface[@name='OverlayRequest']"
	[Register ("com/yanzhenjie/permission/overlay/OverlayRequest", "", "Com.Yanzhenjie.Permission.Overlay.IOverlayRequestInvoker")]
	public partial interface IOverlayRequest : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.overlay']/interface[@name='OverlayRequest']/method[@name='onDenied' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Action']]"
		[Register ("onDenied", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;", "GetOnDenied_Lcom_yanzhenjie_permission_Action_Handler:Com.Yanzhenjie.Permission.Overlay.IOverlayRequestInvoker, solvelin")]
		global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest OnDenied (global::Com.Yanzhenjie.Permission.IAction p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.overlay']/interface[@name='OverlayRequest']/method[@name='onGranted' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Action']]"
		[Register ("onGranted", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;", "GetOnGranted_Lcom_yanzhenjie_permission_Action_Handler:Com.Yanzhenjie.Permission.Overlay.IOverlayRequestInvoker, solvelin")]
		global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest OnGranted (global::Com.Yanzhenjie.Permission.IAction p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.overlay']/interface[@name='OverlayRequest']/method[@name='rationale' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Rationale']]"
		[Register ("rationale", "(Lcom/yanzhenjie/permission/Rationale;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;", "GetRationale_Lcom_yanzhenjie_permission_Rationale_Handler:Com.Yanzhenjie.Permission.Overlay.IOverlayRequestInvoker, solvelin")]
		global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest Rationale (global::Com.Yanzhenjie.Permission.IRationale p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.overlay']/interface[@name='OverlayRequest']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler:Com.Yanzhenjie.Permission.Overlay.IOverlayRequestInvoker, solvelin")]
		void Start ();

	}
}
