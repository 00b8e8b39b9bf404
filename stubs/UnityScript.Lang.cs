// Stand-in for the UnityScript.Lang runtime library: the script language's growable Array and
// its extensions, only the members this game calls.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang {

	/// <summary>
	/// A growable list of objects.
	/// </summary>
	public class Array {
		private List<object> lItems = new List<object>();

		public int length { get { return lItems.Count; } }

		public object this[int index] {
			get { return lItems[index]; }
			set { lItems[index] = value; }
		}

		public int Push(object value) {
			lItems.Add(value);
			return lItems.Count;
		}

		public void Add(object value) {
			lItems.Add(value);
		}

		public void RemoveAt(int index) {
			lItems.RemoveAt(index);
		}

		public void Clear() {
			lItems.Clear();
		}

		/// <summary>
		/// A built-in array of the given element type holding the items.
		/// </summary>
		public System.Array ToBuiltin(Type type) {
			System.Array lResult = System.Array.CreateInstance(type, lItems.Count);
			for (int i = 0; i < lItems.Count; i++)
				lResult.SetValue(lItems[i], i);
			return lResult;
		}
	}

	public static class Extensions {
		public static int get_length(System.Array a) {
			return a.Length;
		}
	}
}
