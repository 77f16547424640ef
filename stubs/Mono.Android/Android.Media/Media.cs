// Stand-in for Android's media recorder and player: the recorder keeps Android's order of calls
// (source, format, output file and encoder, prepare, start, stop, release; another order throws) and records
// what the stand-in device's microphone hears, silence, at the bit rate asked for; the player plays a
// file. Both are shown as "media: ...". Without the right to record audio, the source fails.
using System;
using System.IO;
using Android.Runtime;
using StandIn;

namespace Android.Media
{
	public enum AudioSource
	{
		Default = 0,
		Mic = 1,
	}

	public enum OutputFormat
	{
		Default = 0,
		ThreeGpp = 1,
		Mpeg4 = 2,
	}

	public enum AudioEncoder
	{
		Default = 0,
		AmrNb = 1,
		Aac = 3,
	}

	[Register ("android/media/MediaRecorder", DoNotGenerateAcw = true)]
	public partial class MediaRecorder : Java.Lang.Object
	{
		enum State { Initial, Initialized, Configured, Prepared, Recording, Released }

		State state;
		string path;
		int bitRate = 12200;
		long started;

		void Require (State expected, string call)
		{
			if (state != expected)
				throw new InvalidOperationException ($"java.lang.IllegalStateException: {call} called in state {state}");
		}

		public void SetAudioSource ([GeneratedEnum] AudioSource audioSource)
		{
			if (state != State.Initial && state != State.Initialized)
				Require (State.Initial, "setAudioSource");
			if (Android.Support.V4.Content.PermissionChecker.CheckSelfPermission (Android.App.Application.Context, "android.permission.RECORD_AUDIO") != 0)
				throw new InvalidOperationException ("java.lang.RuntimeException: setAudioSource failed.");
			state = State.Initialized;
		}

		public void SetOutputFormat ([GeneratedEnum] OutputFormat outputFormat)
		{
			Require (State.Initialized, "setOutputFormat");
			state = State.Configured;
		}

		public void SetOutputFile (string path)
		{
			Require (State.Configured, "setOutputFile");
			this.path = path;
		}

		public void SetAudioEncoder ([GeneratedEnum] AudioEncoder audioEncoder) => Require (State.Configured, "setAudioEncoder");

		public void SetAudioChannels (int numChannels) => Require (State.Configured, "setAudioChannels");

		public void SetAudioSamplingRate (int samplingRate) => Require (State.Configured, "setAudioSamplingRate");

		public void SetAudioEncodingBitRate (int bitRate)
		{
			Require (State.Configured, "setAudioEncodingBitRate");
			this.bitRate = bitRate;
		}

		public void Prepare ()
		{
			Require (State.Configured, "prepare");
			if (path == null)
				throw new InvalidOperationException ("java.lang.IllegalStateException: No valid output file");
			File.WriteAllBytes (path, new byte [0]);
			state = State.Prepared;
		}

		public void Start ()
		{
			Require (State.Prepared, "start");
			started = Android.OS.SystemClock.ElapsedRealtime ();
			state = State.Recording;
			Device.Show ("media", "recording " + path);
		}

		public void Stop ()
		{
			Require (State.Recording, "stop");
			// Unlike Android, which throws a RuntimeException when stop comes before any data has
			// arrived, as right after start, this always succeeds. It writes seconds × bit rate /
			// 8 zero bytes with no container, so 2.5 s at 12200 bit/s gives 3812 bytes.
			var seconds = (Android.OS.SystemClock.ElapsedRealtime () - started) / 1000.0;
			File.WriteAllBytes (path, new byte [(long) (seconds * bitRate / 8)]);
			state = State.Initial;
			Device.Show ("media", $"recorded {seconds:0.0} s to {path}");
		}

		// Frees the recorder: no call works after it.
		public void Release () => state = State.Released;
	}

	[Register ("android/media/MediaPlayer", DoNotGenerateAcw = true)]
	public partial class MediaPlayer : Java.Lang.Object
	{
		string path;
		bool prepared;

		public void SetDataSource (string path)
		{
			if (!File.Exists (path))
				throw new IOException ("java.io.FileNotFoundException: " + path);
			this.path = path;
		}

		public void Prepare ()
		{
			if (path == null)
				throw new InvalidOperationException ("java.lang.IllegalStateException: prepare called before setDataSource");
			prepared = true;
		}

		public void Start ()
		{
			if (!prepared)
				throw new InvalidOperationException ("java.lang.IllegalStateException: start called before prepare");
			Device.Show ("media", "playing " + path);
		}
	}
}
