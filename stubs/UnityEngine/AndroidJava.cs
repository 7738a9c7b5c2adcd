// Stand-in for UnityEngine.AndroidJavaObject/AndroidJavaClass: a plain device. Calls answer a plain object,
// "" for strings and default otherwise; the network country (getNetworkCountryIso) is PROGRAM_COUNTRY, else "";
// an app lookup (getLaunchIntentForPackage) answers none (not installed).
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }

		static ReturnType Answer<ReturnType>(string methodName)
		{
			if (typeof(ReturnType) == typeof(string))
				return (ReturnType)(object)(methodName == "getNetworkCountryIso" ? Application.s_Country ?? "" : "");
			if (typeof(ReturnType) == typeof(AndroidJavaObject) && methodName != "getLaunchIntentForPackage")
				return (ReturnType)(object)new AndroidJavaObject(methodName);
			return default(ReturnType);
		}

		public void Call(string methodName, params object[] args) { }

		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Answer<ReturnType>(methodName); }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Answer<ReturnType>(methodName); }

		public FieldType GetStatic<FieldType>(string fieldName) { return Answer<FieldType>(fieldName); }

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
