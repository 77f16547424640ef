/*
 * Shows a dialog that records microphone audio to one file in the app's files directory, plays it
 * back and uploads it, passing the server's reply to the callback. The constructor asks for the
 * recording and storage permissions; only once they are granted is the layout inflated, centred,
 * wired by initvar and shown. The record button switches between start and end through the shared
 * isRecording flag, and the chronometer tick ends a recording after 15 seconds. Closing by button
 * or back key goes through onclose, which stops any recording before dismissing, and a successful
 * upload also dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using talvario.app.com.cn.telroro.anquanyinhuan;
using System;
using System.IO;
using System.Linq;

namespace talvario.app.com
{
    public class TakeMp3Dialog1
    {
        Chronometer timer;
        ImageView btrecord, btplay, btsave, btclose;
        Action<string> callback;
        Dialog dialog;
        MainActivity main;
        MediaRecorder recoder;
        /// <summary>
        /// True from start until end; end returns at once when it is false, so stopping twice does
        /// nothing more.
        /// </summary>
        bool isRecording;
        string filename
        {
            get
            {
                // The fixed path means each recording overwrites the previous one. The upload
                // extension is taken from this name, which says what the recorder writes (MPEG-4 AAC).
                return main.FilesDir.AbsolutePath + "/temp.m4a";
            }
        }
        public TakeMp3Dialog1(MainActivity context, Action<string> callback)
        {
            dialog = new Dialog(context);
            main = context;
            this.callback = callback;
            new MyRequestPermission(main, new string[] { "android.permission.RECORD_AUDIO", "android.permission.WRITE_EXTERNAL_STORAGE", "android.permission.READ_EXTERNAL_STORAGE" }, () =>
            {
                var layout = main.LayoutInflater.Inflate(Resource.Layout.recordAudio, null);
                dialog.SetContentView(layout);
                var _win = dialog.Window;
                WindowManagerLayoutParams _lp = _win.Attributes;
                _lp.Gravity = GravityFlags.Center; // 居中显示
                _win.Attributes = _lp;

                initvar(layout);
                dialog.SetCancelable(true);
                
                dialog.Show();
            });
        }

        private void initvar(View layout)
        {
            btclose = layout.FindViewById<ImageView>(Resource.Id.record_audio_iv_close);
            btrecord = layout.FindViewById<ImageView>(Resource.Id.record_audio_fab_record);
            timer = layout.FindViewById<Chronometer>(Resource.Id.record_audio_chronometer_time);
            btsave = layout.FindViewById<ImageView>(Resource.Id.btsave);
            btplay = layout.FindViewById<ImageView>(Resource.Id.btplay);
            btrecord.Click += Btrecord_Click;
            timer.ChronometerTick += Chronometer_ChronometerTick;
            btsave.Click += Btsave_Click;
            btplay.Click += Btplay_Click;
            btclose.Click += onclose;
            // 返回键取消对话框时同样停止录音
            dialog.CancelEvent += onclose;
        }

        /// <summary>
        /// A click while recording ends it; otherwise it starts a new recording that overwrites the
        /// previous file.
        /// </summary>
        private void Btrecord_Click(object sender, EventArgs e)
        {
            if (isRecording)
            {
                end();
                return;
            }
            start();
        }

        private void Btrecord_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                start();
            }
            if (e.Event.Action == MotionEventActions.Up)
            {
                end();
                isRecording = true;
            }
        }

        private void start()
        {
            isRecording = true;
            timer.Start();
            // Base is set to the current elapsed time so that both the display and the tick check
            // count from zero.
            timer.Base = SystemClock.ElapsedRealtime();
            recoder = new MediaRecorder();//创建MediaRecorder对象
            recoder.SetAudioSource(AudioSource.Mic);//设置录音的声音来源
            recoder.SetOutputFormat(OutputFormat.Mpeg4);//设置录制的声音的输出格式（必须在设置声音编码格式之前设置）
            recoder.SetOutputFile(filename); //设置录制的声音保存的路径
            recoder.SetAudioEncoder(AudioEncoder.Aac);//设置声音的编码格式
            // Mono AAC at 44.1 kHz and 192 kbit/s; Prepare must follow all these settings and come
            // before Start.
            recoder.SetAudioChannels(1);
            recoder.SetAudioSamplingRate(44100);
            recoder.SetAudioEncodingBitRate(192000);
            recoder.Prepare();//准备录制
            recoder.Start();//开始录制

            Drawable drawable = ContextCompat.GetDrawable(main, Resource.Drawable.ic_mic_blue_36dp);
            btrecord.SetImageDrawable(drawable);
        }

        private void Chronometer_ChronometerTick(object sender, EventArgs e)
        {
            // Elapsed milliseconds since start; the first tick after 15000 ms ends the recording.
            if (SystemClock.ElapsedRealtime() - timer.Base > (1000 * 15))
            {
                end();
            }
        }

        private void onrecord(object sender, EventArgs e)
        {
            if (!isRecording)
            {
                start();
                return;
            }
            end();
        }
        void end()
        {
            if (!isRecording)
                return;
            isRecording = false;
            if (recoder != null)
            {
                timer.Stop();
                // Stop and Release free the microphone; the next start builds a new MediaRecorder
                // rather than reusing this one.
                recoder.Stop();
                recoder.Release();
            }

           btrecord.SetImageResource(Resource.Drawable.ic_mic_white_36dp);
        }

        private void Btplay_Click(object sender, EventArgs e)
        {
            
            // 还没有录音时没有可播放的文件
            if (!File.Exists(filename))
                return;
            // A new player is created on each click and prepared synchronously, then plays from
            // the start of the file.
            MediaPlayer mediaPlayer = new MediaPlayer();
            mediaPlayer.SetDataSource(filename);
            mediaPlayer.Prepare();
            mediaPlayer.Start();
        }

        private void Btsave_Click(object sender, EventArgs e)
        {
                     
            // Nothing is uploaded if nothing has been recorded yet.
            if (!File.Exists(filename))
                return;
            // The whole recording is read into memory and sent in one upload call.
            var data = File.ReadAllBytes(filename);
            using (WebService service = new WebService())
            {
                service.uploadfileCompleted += Service_uploadfileCompleted;
                // For ".../temp.m4a" the text after the last dot is "m4a", so ".m4a" is sent.
                service.uploadfileAsync(data, "." + filename.Split('.').Last());
            }
        }

        private void Service_uploadfileCompleted(object sender, uploadfileCompletedEventArgs e)
        {
            if(e.Error == null)
            {
                // The dialog is dismissed on the UI thread after the callback gets the reply; on
                // an upload error neither happens and the dialog stays open.
                main.RunOnUiThread(()=> {
                    callback(e.Result);
                    dialog.Dismiss();
                });
            }
        }
        private void onclose(object sender, EventArgs e)
        {
            main.RunOnUiThread(() => {
                // 关闭时停止正在进行的录音,释放麦克风
                end();
                dialog.Dismiss();
            });
        }
    }
}
