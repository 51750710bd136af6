// A plain stand-in for the Unity engine: only what the scripts call.
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum TextAnchor { UpperCenter, LowerLeft, LowerCenter }

	public class MonoBehaviour
	{
		/// <summary>
		/// Calls only this object's own parameterless method and stays silent if none exists; Unity
		/// reaches every component of the GameObject and by default logs an error.
		/// </summary>
		public void SendMessage(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(method != null)
			{
				method.Invoke(this, null);
			}
		}

		/// <summary>
		/// Fires on a thread-pool thread in real time; Unity calls it on the main thread in scaled
		/// time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(delay => SendMessage(methodName));
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("Loaded level " + name);
			loadedLevelName = name;
		}
	}
}
