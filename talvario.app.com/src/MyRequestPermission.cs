/*
 * Checks a list of Android permissions and runs a callback once every one of them is granted,
 * requesting the missing ones on Android 6.0 and later. The constructor calls less23 and large23
 * in turn; their SDK checks exclude each other, so exactly one of them acts. Below API 23 nothing
 * is requested: the callback runs only if all were granted at install. If any permission stays
 * denied, the callback is never invoked.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Java.Net;
using Java.Util;
using talvario.app.com.cn.telroro.anquanyinhuan;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talvario.app.com
{
    public class MyRequestPermission
    {
        string[] topermissions;
        List<string> haspermissions;
        Action onpermission;
        MainActivity main;
        public MyRequestPermission(MainActivity main, string[] permission, Action onpermission)
        {
            this.main = main;
            this.onpermission = onpermission;
            topermissions = permission;
            less23();
            large23();
        }

        private void less23()
        {
            if (Android.OS.Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                haspermissions = topermissions.Where(p => PermissionChecker.CheckSelfPermission(main, p) == (int)Permission.Granted).ToList();
                excute();
            }
        }

        private void excute()
        {

            // Compares counts only: with 5 requested and 5 held the callback runs, with 4 held it
            // does not.
            if (haspermissions.Count() == topermissions.Length)
            {
                onpermission?.Invoke();
            }
        }

        private void large23()
        {
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                haspermissions = topermissions.Where(p => ContextCompat.CheckSelfPermission(main, p) == Permission.Granted).ToList();
                excute();

                if (haspermissions.Count() < topermissions.Length)
                {
                    // Subscribing before the request lets the activity's result reach this
                    // instance; the handler does not check request code 1.
                    main.RequestPermissionsResult += OnRequestPermissionsResult;
                    // 如果没有权限申请权限
                    ActivityCompat.RequestPermissions(main, topermissions.Where(p => !haspermissions.Contains(p)).ToArray(), 1);
                }
            }
        }

        /// <summary>
        /// Android6.0以上 动态权限申请
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="permissions"></param>
        /// <param name="grantResults"></param>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Unsubscribes first so that results of later permission requests no longer reach this
            // instance.
            main.RequestPermissionsResult -= OnRequestPermissionsResult;
            for (int i = 0; i < permissions.Length; i++)
            {
                // Only granted entries that belong to this request are added. Example: 3 of 5
                // already held and 2 requested, both granted, gives 5 and runs the callback.
                if (topermissions.Where(p => permissions[i] == p).Count() > 0 && grantResults[i] == Permission.Granted)
                {
                    haspermissions.Add(permissions[i]);
                }
            }
            excute();
        }
    }
}
