// Stands in for SSIS: Microsoft.SqlServer.Dts.Runtime (package variables, the variable dispenser,
// connections and connection managers, containers), kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace Microsoft.SqlServer.Dts.Runtime
{
	public class Variable : IDTSVariable100
	{
		object value;

		public Variable(string name, bool readOnly, string nameSpace, object value)
		{
			Name = name;
			ReadOnly = readOnly;
			Namespace = string.IsNullOrEmpty(nameSpace) ? "User" : nameSpace;
			this.value = value;
		}

		public string Name { get; set; }
		public string Namespace { get; set; }
		public string QualifiedName => Namespace + "::" + Name;
		public bool ReadOnly { get; set; }
		public string Description { get; set; } = "";
		public string Expression { get; set; } = "";
		public bool EvaluateAsExpression { get; set; }
		public TypeCode DataType => value == null ? TypeCode.Empty : Type.GetTypeCode(value.GetType());

		public object Value
		{
			get => value;
			set
			{
				if (ReadOnly)
					throw new COMException("The variable \"" + QualifiedName + "\" is read-only.", unchecked((int)0xC001F009));
				this.value = value;
			}
		}

		/// <summary>True when the name given (plain or Namespace::Name) names this variable.</summary>
		internal bool Matches(string name)
		{
			return string.Equals(name, QualifiedName, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(name, Name, StringComparison.OrdinalIgnoreCase);
		}
	}

	public class Variables : IDTSVariables100, IEnumerable<Variable>
	{
		readonly List<Variable> items = new List<Variable>();
		VariableDispenser lockedBy;

		public Variable this[object index]
		{
			get
			{
				Variable v = Find(index);
				if (v == null)
					throw new COMException("The element cannot be found in a collection: variable \"" + index + "\".", unchecked((int)0xC0010009));
				return v;
			}
		}

		IDTSVariable100 IDTSVariables100.this[object index] => this[index];

		public int Count => items.Count;
		public bool Locked => lockedBy != null;

		public Variable Add(string name, bool readOnly, string nameSpace, object value)
		{
			Variable v = new Variable(name, readOnly, nameSpace, value);
			items.Add(v);
			return v;
		}

		public bool Contains(object index) => Find(index) != null;

		public void Remove(object index)
		{
			Variable v = Find(index);
			if (v != null)
				items.Remove(v);
		}

		public void Unlock()
		{
			lockedBy = null;
		}

		internal void Lock(VariableDispenser dispenser, Variable v)
		{
			lockedBy = dispenser;
			items.Add(v);
		}

		Variable Find(object index)
		{
			if (index is int i)
				return i >= 0 && i < items.Count ? items[i] : null;
			string name = Convert.ToString(index);
			// Names match ignoring case here, but SSIS variable names are case-sensitive, so a
			// name that differs only in case finds a variable here that SSIS would not.
			return items.Find(v => v.Matches(name));
		}

		public VariableEnumerator GetEnumerator() => new VariableEnumerator(items);
		IEnumerator<Variable> IEnumerable<Variable>.GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
	}

	public class VariableEnumerator : IEnumerator<Variable>
	{
		readonly List<Variable> items;
		int index = -1;

		public VariableEnumerator(List<Variable> items)
		{
			this.items = items;
		}

		public Variable Current => items[index];
		object IEnumerator.Current => Current;
		public bool MoveNext() => ++index < items.Count;
		public void Reset() => index = -1;

		public void Dispose()
		{
		}
	}

	/// <summary>Hands out the package's variables: names are locked first, then fetched together.</summary>
	public class VariableDispenser : IDTSVariableDispenser100
	{
		readonly Variables source;
		readonly List<KeyValuePair<string, bool>> locks = new List<KeyValuePair<string, bool>>();

		public VariableDispenser(Variables source)
		{
			this.source = source;
		}

		public void LockForRead(string variable) => AddLocks(variable, false);
		public void LockForWrite(string variable) => AddLocks(variable, true);

		void AddLocks(string list, bool write)
		{
			foreach (string name in list.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
				locks.Add(new KeyValuePair<string, bool>(name.Trim(), write));
		}

		public bool Contains(string variable) => source.Contains(variable);

		public void GetVariables(ref Variables variables)
		{
			Variables result = new Variables();
			// The read or write flag of each lock is never used. A variable fetched after
			// LockForRead can still be set here unless it is ReadOnly, whereas SSIS refuses writes
			// to a variable locked for read.
			foreach (KeyValuePair<string, bool> l in locks)
				result.Lock(this, source[l.Key]);
			locks.Clear();
			variables = result;
		}

		void IDTSVariableDispenser100.GetVariables(out IDTSVariables100 variables)
		{
			Variables v = null;
			GetVariables(ref v);
			variables = v;
		}

		public void LockOneForRead(string variable, ref Variables variables)
		{
			locks.Clear();
			LockForRead(variable);
			GetVariables(ref variables);
		}

		public void LockOneForWrite(string variable, ref Variables variables)
		{
			locks.Clear();
			LockForWrite(variable);
			GetVariables(ref variables);
		}

		void IDTSVariableDispenser100.LockOneForRead(string variable, ref IDTSVariables100 variables)
		{
			Variables v = null;
			LockOneForRead(variable, ref v);
			variables = v;
		}

		void IDTSVariableDispenser100.LockOneForWrite(string variable, ref IDTSVariables100 variables)
		{
			Variables v = null;
			LockOneForWrite(variable, ref v);
			variables = v;
		}

		public void Reset()
		{
			locks.Clear();
		}
	}

	public class ConnectionManager : IDTSConnectionManager100
	{
		public string ID { get; set; } = Guid.NewGuid().ToString("B").ToUpperInvariant();
		public string Name { get; set; } = "";
		public string Description { get; set; } = "";
		public string CreationName { get; set; } = "";
		public string ConnectionString { get; set; } = "";

		/// <summary>File and flat-file managers hand out their path; others their connection string.</summary>
		public object AcquireConnection(object txn) => ConnectionString;

		public void ReleaseConnection(object connection)
		{
		}
	}

	public class Connections : IEnumerable<ConnectionManager>
	{
		readonly List<ConnectionManager> items = new List<ConnectionManager>();

		public ConnectionManager this[object index]
		{
			get
			{
				ConnectionManager c = Find(index);
				if (c == null)
					throw new COMException("The element cannot be found in a collection: connection \"" + index + "\".", unchecked((int)0xC0010009));
				return c;
			}
		}

		public int Count => items.Count;

		public ConnectionManager Add(string creationName)
		{
			ConnectionManager c = new ConnectionManager { CreationName = creationName, Name = creationName };
			items.Add(c);
			return c;
		}

		public bool Contains(object index) => Find(index) != null;

		public void Remove(object index)
		{
			ConnectionManager c = Find(index);
			if (c != null)
				items.Remove(c);
		}

		ConnectionManager Find(object index)
		{
			if (index is int i)
				return i >= 0 && i < items.Count ? items[i] : null;
			string name = Convert.ToString(index);
			return items.Find(c => c.Name == name || c.ID == name);
		}

		public IEnumerator<ConnectionManager> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
	}

	public class DtsContainer
	{
		public DtsContainer() : this(new Variables())
		{
		}

		/// <summary>A container that sees the given variables (those of the package around it).</summary>
		public DtsContainer(Variables variables)
		{
			Variables = variables;
			VariableDispenser = new VariableDispenser(variables);
		}

		public string ID { get; set; } = Guid.NewGuid().ToString("B").ToUpperInvariant();
		public string Name { get; set; } = "";
		public string Description { get; set; } = "";
		public Variables Variables { get; }
		public VariableDispenser VariableDispenser { get; }
	}

	/// <summary>The container that hosts the data flow task.</summary>
	public class TaskHost : DtsContainer
	{
		public TaskHost()
		{
		}

		public TaskHost(Variables variables) : base(variables)
		{
		}
	}

	public class Package : DtsContainer
	{
		public Connections Connections { get; } = new Connections();
	}
}
