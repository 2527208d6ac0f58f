// Stand-in for Easy Save 2, which no registry serves: own code written from the scripts' calls. It
// really writes and reads binary data, with no type keys or names in the stream: what is read must be
// read in the order and as the types it was written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

public abstract class ES2Type {
	public byte key;
	/// <summary>
	/// The same number for a type in every run: a hash of its full name (FNV-1a).
	/// </summary>
	public int hash;
	public Type type;

	public ES2Type(Type type) {
		this.type = type;
		hash = unchecked((int)2166136261);
		foreach (char c in type.FullName)
			hash = (hash ^ c) * 16777619;
	}

	public abstract void Write(object data, ES2Writer writer);
	public abstract object Read(ES2Reader reader);

	public virtual void Read(ES2Reader reader, object c) {
		throw new NotSupportedException("ES2 type of " + type.Name + " can't read into an object");
	}
}

public sealed class ES2_int : ES2Type {
	public ES2_int() : base(typeof(int)) {}
	public override void Write(object data, ES2Writer writer) { writer.writer.Write((int)data); }
	public override object Read(ES2Reader reader) { return reader.reader.ReadInt32(); }
}

public sealed class ES2_bool : ES2Type {
	public ES2_bool() : base(typeof(bool)) {}
	public override void Write(object data, ES2Writer writer) { writer.writer.Write((bool)data); }
	public override object Read(ES2Reader reader) { return reader.reader.ReadBoolean(); }
}

public sealed class ES2_float : ES2Type {
	public ES2_float() : base(typeof(float)) {}
	public override void Write(object data, ES2Writer writer) { writer.writer.Write((float)data); }
	public override object Read(ES2Reader reader) { return reader.reader.ReadSingle(); }
}

/// <summary>
/// Knows every ES2Type subclass with a parameterless constructor in the loaded code that uses this
/// one, assemblies loaded later included.
/// </summary>
public static class ES2TypeManager {
	static Dictionary<Type, ES2Type> by_type = new Dictionary<Type, ES2Type>();
	static Dictionary<int, ES2Type> by_hash = new Dictionary<int, ES2Type>();

	static ES2TypeManager() {
		AppDomain.CurrentDomain.AssemblyLoad += (sender, args) => register(args.LoadedAssembly);
		foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			register(assembly);
	}

	static void register(Assembly assembly) {
		string own = typeof(ES2Type).Assembly.GetName().Name;
		if (assembly.GetName().Name != own && !assembly.GetReferencedAssemblies().Any(name => name.Name == own))
			return;
		foreach (Type t in assembly.GetTypes()) {
			if (t.IsSubclassOf(typeof(ES2Type)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null) {
				ES2Type es2_type = (ES2Type)Activator.CreateInstance(t);
				by_type[es2_type.type] = es2_type;
				by_hash[es2_type.hash] = es2_type;
			}
		}
	}

	public static ES2Type GetES2Type(Type type) {
		return by_type.GetValueOrDefault(type);
	}

	public static ES2Type GetES2Type(int hash) {
		return by_hash.GetValueOrDefault(hash);
	}

	internal static ES2Type required(Type type) {
		return GetES2Type(type) ?? throw new NotSupportedException("no ES2 type for " + type.FullName);
	}
}

/// <summary>
/// Collections are written as their length, or both lengths, then each element as the ES2 type of T.
/// </summary>
public class ES2Writer {
	public BinaryWriter writer;

	public ES2Writer(Stream stream) {
		writer = new BinaryWriter(stream);
	}

	public void Write<T>(T param) {
		ES2TypeManager.required(param.GetType()).Write(param, this);
	}

	public void Write<T>(T[] param) {
		writer.Write(param.Length);
		write_elements<T>(param);
	}

	public void Write<T>(List<T> param) {
		Write<T>(param.ToArray());
	}

	public void Write<T>(T[,] param) {
		writer.Write(param.GetLength(0));
		writer.Write(param.GetLength(1));
		write_elements<T>(param);
	}

	void write_elements<T>(System.Collections.IEnumerable elements) {
		ES2Type type = ES2TypeManager.required(typeof(T));
		foreach (object element in elements)
			type.Write(element, this);
	}
}

public class ES2Reader {
	public BinaryReader reader;

	public ES2Reader(Stream stream) {
		reader = new BinaryReader(stream);
	}

	public T Read<T>() {
		return (T)ES2TypeManager.required(typeof(T)).Read(this);
	}

	public void Read<T>(ES2Type type, object c) {
		type.Read(this, c);
	}

	public T[] ReadArray<T>(ES2Type type) {
		T[] array = new T[reader.ReadInt32()];
		for (int i = 0; i < array.Length; i++)
			array[i] = (T)type.Read(this);
		return array;
	}

	public List<T> ReadList<T>() {
		return new List<T>(ReadArray<T>(ES2TypeManager.required(typeof(T))));
	}

	public T[,] Read2DArray<T>() {
		ES2Type type = ES2TypeManager.required(typeof(T));
		T[,] array = new T[reader.ReadInt32(), reader.ReadInt32()];
		for (int x = 0; x < array.GetLength(0); x++)
			for (int y = 0; y < array.GetLength(1); y++)
				array[x, y] = (T)type.Read(this);
		return array;
	}
}
