// Stand-in for the phone's activity around the game, reached through the Android bridge: each
// call prints "android: METHOD(ARGS)"; its answers come back through the host's send.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args)
		{
			Engine.Ispis("android: " + methodName + "(" + string.Join(", ", args.Select(a => a.ToString())) + ")");
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
	}
}
