using UnityEngine;

/// <summary>
/// Counts the launches of the game in PlayerPrefs; the first launch is session 1.
/// </summary>
public static class SessionTracker
{
	const string SESSION_KEY = "SessionNumber";
	static int sessionNumber;

	/// <summary>
	/// Counted on the first read of a launch; later reads in that launch give the same number.
	/// </summary>
	public static int SessionNumber {
		get {
			if (sessionNumber == 0) {
				sessionNumber = PlayerPrefs.GetInt (SESSION_KEY, 0) + 1;
				PlayerPrefs.SetInt (SESSION_KEY, sessionNumber);
				PlayerPrefs.Save ();
			}
			return sessionNumber;
		}
	}
}
