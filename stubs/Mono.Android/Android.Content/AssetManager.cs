// Stand-in for Android's AssetManager (Context.Assets): the files that the app ships in its Assets
// folder, read from the app's embedded "Assets/..." files.
using System.IO;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed partial class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();

		AssetManager ()
		{
		}

		public Stream Open (string fileName) => StandIn.Resources.Open ("Assets/" + fileName);
	}
}

namespace Android.Content
{
	public abstract partial class Context
	{
		public virtual Android.Content.Res.AssetManager Assets => Android.Content.Res.AssetManager.Instance;
	}
}
