// Stand-in for the Android device and its store, reached as Unity reaches Java: a toast is
// printed; a purchase is answered through UnitySendMessage, unpaid unless a test sets storePays.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		/// <summary>Only a test's own call sets this; the store answers unpaid otherwise.</summary>
		public static bool storePays;

		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args)
		{
			if (methodName == "toast")
				System.Console.WriteLine("[toast] " + args[0]);
			else if (methodName == "buy")
			{
				GameObject callback = GameObject.Find((string)args[1]);
				callback.SendMessage((string)args[2], args[0] + (storePays ? ":paid" : ":unpaid"));
			}
		}
	}
}
