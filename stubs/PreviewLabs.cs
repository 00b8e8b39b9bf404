// Stand-in for the PreviewLabs.NewPlayerPrefs plug-in: a key/value store of strings kept in
// "newplayerprefs.txt" in Application.persistentDataPath; only the members this game calls.
using UnityEngine;

namespace PreviewLabs {

	public class NewPlayerPrefs {
		private static PrefsFile gFile = new PrefsFile("newplayerprefs.txt");

		public static string GetString(string key, string defaultValue) {
			string lValue;
			return gFile.Values.TryGetValue(key, out lValue) ? lValue : defaultValue;
		}

		public static void SetString(string key, string value) {
			gFile.Values[key] = value ?? string.Empty;
		}

		public static void DeleteKey(string key) {
			gFile.Values.Remove(key);
		}

		public static void DeleteAll() {
			gFile.Values.Clear();
		}

		public static void Flush() {
			gFile.Save();
		}
	}
}
