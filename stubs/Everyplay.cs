// Stand-in for the Everyplay recording service, which is not here: recording is supported, and
// each call prints what it got.
using UnityEngine;

public static class Everyplay
{
	public static bool IsSupported() { return true; }
	public static bool IsRecordingSupported() { return true; }
	public static void StartRecording() { Debug.Log("Everyplay: StartRecording"); }
	public static void StopRecording() { Debug.Log("Everyplay: StopRecording"); }
	public static void SetMetadata(string key, object val) { Debug.Log("Everyplay: SetMetadata " + key + " = " + val); }
	public static void ShowSharingModal() { Debug.Log("Everyplay: ShowSharingModal"); }
}
