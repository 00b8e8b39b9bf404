// Stand-in for the Unity engine's UnityEngine namespace: only the members this game calls, for
// running it without the engine. This file: PlayerPrefs, kept in "playerprefs.txt" in
// Application.persistentDataPath, and the key/value file it shares with PreviewLabs.NewPlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	/// <summary>
	/// Strings by key, kept in a file of Application.persistentDataPath: one key=value a line,
	/// both escaped. Read on first use and again whenever the folder has changed.
	/// </summary>
	internal class PrefsFile {
		private string lFileName;
		private string lLoadedFrom;
		private Dictionary<string, string> lValues = new Dictionary<string, string>();

		internal PrefsFile(string lName) {
			lFileName = lName;
		}

		private Dictionary<string, string> Values {
			get {
				if (lLoadedFrom != Application.persistentDataPath)
					Load();
				return lValues;
			}
		}

		internal string GetString(string lKey, string lDefault) {
			string lValue;
			return Values.TryGetValue(lKey, out lValue) ? lValue : lDefault;
		}

		internal void SetString(string lKey, string lValue) {
			Values[lKey] = lValue ?? string.Empty;
		}

		internal void DeleteKey(string lKey) {
			Values.Remove(lKey);
		}

		internal void DeleteAll() {
			Values.Clear();
		}

		private string FilePath() {
			return Path.Combine(Application.persistentDataPath, lFileName);
		}

		private void Load() {
			lLoadedFrom = Application.persistentDataPath;
			lValues = new Dictionary<string, string>();
			if (!File.Exists(FilePath()))
				return;
			foreach (string lLine in File.ReadAllLines(FilePath())) {
				int lPos = lLine.IndexOf('=');
				if (lPos < 0)
					continue;
				lValues[Uri.UnescapeDataString(lLine.Substring(0, lPos))] = Uri.UnescapeDataString(lLine.Substring(lPos + 1));
			}
		}

		internal void Save() {
			Dictionary<string, string> lNow = Values;
			List<string> lLines = new List<string>();
			foreach (KeyValuePair<string, string> lPair in lNow)
				lLines.Add(Uri.EscapeDataString(lPair.Key) + "=" + Uri.EscapeDataString(lPair.Value));
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath(), lLines);
		}
	}

	public static class PlayerPrefs {
		private static PrefsFile gFile = new PrefsFile("playerprefs.txt");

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

		public static void Save() {
			gFile.Save();
		}
	}
}
