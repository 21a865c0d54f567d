// A plain stand-in for the OneSignal push plug-in, not the service: Init logs the registration, and no
// notification ever arrives.
using System.Collections.Generic;
using UnityEngine;

public class OneSignal {
	public delegate void NotificationHandler(string message, Dictionary<string, object> additionalData, bool isActive);

	public static void Init(string appId, string googleProjectNumber, NotificationHandler handler) {
		Debug.Log("OneSignal.Init " + appId + " " + googleProjectNumber + " " + handler.Method.Name);
	}
}
