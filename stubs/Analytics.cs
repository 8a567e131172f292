// Stand-in for the Google Analytics client plug-in; its server can't be had here. Each hit is
// printed and kept, in order, in Manager.Client.hits.
using System.Collections.Generic;

namespace SA.Analytics.Google
{
	public class Client
	{
		public readonly List<string> hits = new List<string> ();

		public void SendEventHit (string category, string action, string label, int value, bool nonInteraction)
		{
			string hit = $"{category} {action} {label} {value}";
			hits.Add (hit);
			UnityEngine.Debug.Log ("Analytics event: " + hit);
		}
	}

	public static class Manager
	{
		public static bool tracking;
		public static Client Client { get; } = new Client ();

		public static void StartTracking ()
		{
			tracking = true;
			UnityEngine.Debug.Log ("Analytics: tracking started");
		}
	}
}
