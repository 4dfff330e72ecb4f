/*
 * Holds the fully qualified Java class names that the Android clients load through
 * AndroidJavaClass, AndroidJavaObject and AndroidJavaProxy. The names are resolved only at
 * runtime, so one that no longer matches the Java side fails on first use rather than at build.
 */
using System;

namespace SDK.Android
{
	internal class Utils
	{

		// Classname
		public const String SDKNewClassName = "com.master.sdknew.SDKNew";

		public const String StartClassName = "com.master.sdknew.StartClass";

		public const String NotifClassName = "com.master.sdknew.helper.Notif";

		public const String SmartAdsClassName = "com.master.sdknew.ads.SmartAdsControl";

		public const String GATrackerClassName = "com.master.sdknew.helper.GATracker";

		public const String UnityMyActivityClassName = "com.master.sdknew.unity.UnityMyActivity";

		public const String LBControlClassName = "com.master.sdknew.unity.LBControl";

		/// <summary>
		/// The three listener names are Java interfaces that the C# proxies implement, not classes
		/// to instantiate.
		/// </summary>
		public const String UnityAdsListenerClassName = "com.master.sdknew.unity.UnityAdsListener";

		public const String UnitySDKListenerClassName = "com.master.sdknew.unity.UnitySDKListener";
		public const String UnityLBListenerClassName = "com.master.sdknew.unity.UnityLBListener";
	
		// Android activity
		public const String UnityActivityClassName = "com.unity3d.player.UnityPlayer";
	}
}
