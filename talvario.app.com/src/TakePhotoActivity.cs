using Android.App;
using Android.Graphics;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Linq;
using Camera = Android.Hardware.Camera;

namespace talvario.app.com
{
    /// <summary>
    /// Shows a full-screen camera preview with the legacy Camera API on the surface once it is
    /// made, and releases the camera when the activity is destroyed. The picture callback does
    /// nothing.
    /// </summary>
    [Activity(Label = "TakePhotoActivity")]
    public class TakePhotoActivity : Activity, ISurfaceHolderCallback, Camera.IPictureCallback
    {
        private SurfaceView mSurfaceView01;
        private Camera mCamera01;

        public void OnPictureTaken(byte[] data, Camera camera)
        {
       
        }

        public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] global::Android.Graphics.Format format, int width, int height)
        {
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            // 预览画面在 Surface 创建后才能显示
            mCamera01.SetPreviewDisplay(holder);
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // RequestWindowFeature must come before SetContentView, or Android throws
            // AndroidRuntimeException.
            RequestWindowFeature(WindowFeatures.NoTitle);//隐藏标题 
            SetContentView(Resource.Layout.takePhoto);
            // Called on the UI thread, so RunOnUiThread runs take immediately.
            RunOnUiThread(take);
        }

        protected override void OnDestroy()
        {
            // 释放相机,否则再次打开失败
            mCamera01?.Release();
            base.OnDestroy();
        }

        void take()
        {
            mSurfaceView01 = (SurfaceView)FindViewById(Resource.Id.surfaceView1);
            ISurfaceHolder mSurfaceHolder01 = mSurfaceView01.Holder;
            mSurfaceHolder01.AddCallback(this);
            mSurfaceHolder01.SetType(SurfaceType.PushBuffers);  //设置类型
            // Opens the first back-facing camera. It throws if the camera is in use by another
            // client.
            mCamera01 = Camera.Open();
            Camera.Parameters mParameters01 = mCamera01.GetParameters();
            mParameters01.PictureFormat = ImageFormatType.Jpeg;
            // The first supported preview size is used for the preview, and for the picture size
            // when the camera supports it as one; else its first picture size is used.
            Camera.Size size = mParameters01.SupportedPreviewSizes[0];
            Camera.Size picture = mParameters01.SupportedPictureSizes.FirstOrDefault(p => p.Width == size.Width && p.Height == size.Height) ?? mParameters01.SupportedPictureSizes[0];
            mParameters01.SetPreviewSize(size.Width, size.Height);//预览尺寸
            mParameters01.SetPictureSize(picture.Width, picture.Height);//照片尺寸
            mCamera01.SetParameters(mParameters01);
            mCamera01.SetPreviewDisplay(mSurfaceHolder01);// 关联SurfaceView
            mCamera01.StartPreview();//开启预览
        }
    }
}
