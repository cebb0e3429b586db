// Stand-ins for the Android SMS billing plug-in (AndroidJavaClass/AndroidJavaObject: the activity
// takes Init and answers every purchase unpaid; it never completes a payment), NGUI's UI2DSprite
// and EventDelegate, and the Tapjoy ad SDK's event types (empty: only named in signatures).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		private string _className;

		public AndroidJavaObject(string className) { _className = className; }

		public T GetStatic<T>(string fieldName) where T : class
		{
			return new AndroidJavaObject(_className + "." + fieldName) as T;
		}

		/// <summary>Writes each call; a purchase is answered unpaid.</summary>
		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine(_className + "." + methodName + "(" + string.Join(", ", args) + ")" + (methodName == "Init" ? "" : ": unpaid"));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

public class UI2DSprite : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite sprite2D;
	public UnityEngine.Sprite nextSprite;

	void Update()
	{
		if (nextSprite != null)
		{
			sprite2D = nextSprite;
			nextSprite = null;
		}
	}
}

public class EventDelegate
{
	public delegate void Callback();

	private Callback _callback;

	public EventDelegate(Callback callback) { _callback = callback; }

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate entry in list.ToArray())
			entry._callback();
	}
}

public class TapjoyEvent { }

public class TapjoyEventRequest { }
