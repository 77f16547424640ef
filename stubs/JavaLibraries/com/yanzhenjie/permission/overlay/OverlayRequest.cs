// Stand-in for the permission library's OverlayRequest (a Java interface), its L and M factories
// and requests: the right to draw over other apps. Allowed: onGranted. Otherwise the rationale
// (when set) comes first, then the draw-over-apps settings page (before M: the app's details page,
// AlertWindowSettingPage; from M on: the system's overlay page, OverlaySettingPage), and a new
// check when the user comes back from it: onGranted or onDenied.
using System.Collections.Generic;
using Android.Provider;
using com.yanzhenjie.permission.overlay.setting;
using com.yanzhenjie.permission.source;

namespace com.yanzhenjie.permission.overlay
{
	public interface OverlayRequest
	{
		OverlayRequest rationale (Rationale rationale);

		OverlayRequest onGranted (Action granted);

		OverlayRequest onDenied (Action denied);

		void start ();
	}

	public class LRequestFactory : Options.OverlayRequestFactory
	{
		public OverlayRequest create (Source source) => new LRequest (source);
	}

	public class MRequestFactory : Options.OverlayRequestFactory
	{
		public OverlayRequest create (Source source) => new MRequest (source);
	}

	public abstract class BaseOverlayRequest : OverlayRequest, RequestExecutor
	{
		public const string Permission = "android.permission.SYSTEM_ALERT_WINDOW";
		protected const int RequestCode = 1002;

		protected readonly Source source;
		Rationale rationaleListener;
		Action granted;
		Action denied;

		protected BaseOverlayRequest (Source source)
		{
			this.source = source;
		}

		public OverlayRequest rationale (Rationale rationale)
		{
			rationaleListener = rationale;
			return this;
		}

		public OverlayRequest onGranted (Action granted)
		{
			this.granted = granted;
			return this;
		}

		public OverlayRequest onDenied (Action denied)
		{
			this.denied = denied;
			return this;
		}

		public void start ()
		{
			if (Settings.CanDrawOverlays (source.getContext ()))
				Done ();
			else if (rationaleListener != null)
				rationaleListener.showRationale (source.getContext (), null, this);
			else
				execute ();
		}

		public void execute () => StartPage (new ResultSource (source, Done));

		public void cancel () => Done ();

		protected abstract void StartPage (Source pageSource);

		void Done ()
		{
			if (Settings.CanDrawOverlays (source.getContext ()))
				granted?.onAction (new List<string> { Permission });
			else
				denied?.onAction (new List<string> { Permission });
		}
	}

	public class LRequest : BaseOverlayRequest
	{
		public LRequest (Source source) : base (source)
		{
		}

		protected override void StartPage (Source pageSource) => new AlertWindowSettingPage (pageSource).start (RequestCode);
	}

	public class MRequest : BaseOverlayRequest
	{
		public MRequest (Source source) : base (source)
		{
		}

		protected override void StartPage (Source pageSource) => new OverlaySettingPage (pageSource).start (RequestCode);
	}
}
