// Stand-in for the PreviewLabs.NewPlayerPrefs plug-in: a key/value store of strings kept in
// "newplayerprefs.txt" in Application.persistentDataPath; only the members this game calls.
using UnityEngine;

namespace PreviewLabs {

	public class NewPlayerPrefs {
		private static PrefsFile gFile = new PrefsFile("newplayerprefs.txt");

		public static string GetString(string key, string defaultValue) {
			return gFile.GetString(key, defaultValue);
		}

		public static void SetString(string key, string value) {
			gFile.SetString(key, value);
		}

		public static void DeleteKey(string key) {
			gFile.DeleteKey(key);
		}

		public static void DeleteAll() {
			gFile.DeleteAll();
		}

		public static void Flush() {
			gFile.Save();
		}
	}
}
