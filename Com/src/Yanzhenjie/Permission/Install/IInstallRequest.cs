using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Install {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission.install']/interface[@name='InstallRequest']"
	[Register ("com/yanzhenjie/permission/install/InstallRequest", "", "Com.Yanzhenjie.Permission.Install.IInstallRequestInvoker")]
	public partial interface IInstallRequest : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.install']/interface[@name='InstallRequest']/method[@name='file' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("file", "(Ljava/io/File;)Lcom/yanzhenjie/permission/install/InstallRequest;", "GetFile_Ljava_io_File_Handler:Com.Yanzhenjie.Permission.Install.IInstallRequestInvoker, solvelin")]
		global::Com.Yanzhenjie.Permission.Install.IInstallRequest File (global::Java.IO.File p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.install']/interface[@name='InstallRequest']/method[@name='onDenied' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Action']]"
		[Register ("onDenied", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/install/InstallRequest;", "GetOnDenied_Lcom_yanzhenjie_permission_Action_Handler:Com.Yanzhenjie.Permission.Install.IInstallRequestInvoker, solvelin")]
		global::Com.Yanzhenjie.Permission.Install.IInstallRequest OnDenied (global::Com.Yanzhenjie.Permission.IAction p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.install']/interface[@name='InstallRequest']/method[@name='onGranted' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Action']]"
		[Register ("onGranted", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/install/InstallRequest;", "GetOnGranted_Lcom_yanzhenjie_permission_Action_Handler:Com.Yanzhenjie.Permission.Install.IInstallRequestInvoker, solvelin")]
		global::Com.Yanzhenjie.Permission.Install.IInstallRequest OnGranted (global::Com.Yanzhenjie.Permission.IAction p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.install']/interface[@name='InstallRequest']/method[@name='rationale' and count(parameter)=1 and parameter[1][@type='com.yanzhenjie.permission.Rationale']]"
		[Register ("rationale", "(Lcom/yanzhenjie/permission/Rationale;)Lcom/yanzhenjie/permission/install/InstallRequest;", "GetRationale_Lcom_yanzhenjie_permission_Rationale_Handler:Com.Yanzhenjie.Permission.Install.IInstallRequestInvoker, solvelin")]
		global::Com.Yanzhenjie.Permission.Install.IInstallRequest Rationale (global::Com.Yanzhenjie.Permission.IRationale p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.install']/interface[@name='InstallRequest']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler:Com.Yanzhenjie.Permission.Install.IInstallRequestInvoker, solvelin")]
		void Start ();

	}
}
