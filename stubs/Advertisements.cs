// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): showing an ad plays nothing and
// reports at once that the viewer watched it to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static void Show(string placementId, ShowOptions showOptions)
		{
			showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
