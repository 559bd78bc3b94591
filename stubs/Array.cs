// A stand-in for UnityScript's Array (UnityScript.Lang), not the real one: the growing list of
// objects that ScriptQuestions fills and Script_QColl empties.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		/// <summary>
		/// Setting past the end grows the array, the gap filled with null.
		/// </summary>
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index)
				{
					items.Add(null);
				}
				items[index] = value;
			}
		}

		public int length
		{
			get { return items.Count; }
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}

		public static implicit operator Array(System.Array values)
		{
			Array array = new Array();
			foreach (object value in values)
			{
				array.items.Add(value);
			}
			return array;
		}
	}
}
