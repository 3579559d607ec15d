// Stand-in for UnityScript's runtime: the Array that GameManagerScript keeps its stage list in.
using System.Collections.Generic;

namespace UnityScript.Lang {
	public class Array {
		List<object> items;
		public Array (params object[] values) { items = new List<object>(values); }
		public void Push (params object[] values) => items.AddRange(values);
		public object this[int index] => items[index];
	}
}
