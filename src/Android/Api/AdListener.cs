/*
 * Passes ad callbacks from Java into C#. Unity calls the method here whose name matches the Java
 * call, and each method hands its arguments unchanged to the wrapped IAdListener.
 */
using UnityEngine;
using System;
using SDK.Common;

namespace SDK.Android
{
internal class AdListener : AndroidJavaProxy
	{
	IAdListener listener;

	internal AdListener(IAdListener listener) 
		: base(Utils.UnityAdsListenerClassName) {
		this.listener = listener;
	}
	
	/// <summary>
	/// Renaming these methods breaks dispatch, because Unity matches them to Java calls by name.
	/// </summary>
	void OnOpendListener(String adsType, String param)
	{
		listener.OnOpendListener (adsType, param);	
	}
	
	void OnFailedListener(String adsType, String param, String error)
	{
		listener.OnFailedListener (adsType, param, error);
	}
	
	void OnDismissListener(String adsType, String param)
	{
		listener.OnDismissListener (adsType, param);	
	}
	}
}
