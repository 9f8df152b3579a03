using System;
using System.Collections;

namespace ObriRex.EntrySet.Common.CalcEngine
{
	/// <summary>
	/// The named values an expression of the ExpressionEvaluator can use, in the order they were
	/// added; adding a name again replaces its value.
	/// </summary>
	public class Variable
	{
		private Hashtable m_Values = new Hashtable();
		private ArrayList m_Keys = new ArrayList();

		public void Add(string name, double value)
		{
			if (!m_Values.ContainsKey(name))
				m_Keys.Add(name);
			m_Values[name] = value;
		}

		public object this[string name]
		{
			get { return m_Values[name]; }
			set
			{
				if (!m_Values.ContainsKey(name))
					m_Keys.Add(name);
				m_Values[name] = value;
			}
		}

		public string[] GetKeys()
		{
			return (string[])m_Keys.ToArray(typeof(string));
		}

		public void Clear()
		{
			m_Values.Clear();
			m_Keys.Clear();
		}
	}
}
