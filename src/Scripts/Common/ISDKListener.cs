/*
 * Three parameterless callbacks an SDK client signals on finishing, finishing execution, or error.
 */
namespace SDK.Common
{
	interface ISDKListener
	{
		void OnFinishedListener ();
		void OnFinishedExcuteListener ();
		void OnErrorListener ();
	}
}
