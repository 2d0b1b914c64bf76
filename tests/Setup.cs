using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Sets up containers the way the module's calls imply: zeroed memory of the container's size,
/// with a proxy from AllocateProxy that names the container stored in its word 0.
/// </summary>
internal static unsafe class Setup
{
	internal static byte* Memory(int size)
	{
		byte* memory = (byte*)Marshal.AllocHGlobal(size);
		for (int index = 0; index < size; index++)
		{
			memory[index] = 0;
		}
		return memory;
	}

	/// <summary>
	/// Gives the container at container a proxy in its word 0.
	/// </summary>
	internal static byte* Proxy(byte* container)
	{
		ProxyAllocator allocator = default(ProxyAllocator);
		*(ContainerProxy**)container = Module1.ConstructProxy(Module1.AllocateProxy(&allocator, 1u), (ContainerBase*)container);
		return container;
	}

	internal static CharVector* Chars(params byte[] bytes)
	{
		CharVector* chars = (CharVector*)Proxy(Memory(24));
		Module1.BuyChars(chars, (uint)bytes.Length);
		byte zero = 0;
		byte* first = *(byte**)((byte*)chars + 12);
		*(byte**)((byte*)chars + 16) = Module1.FillChars(chars, first, (uint)bytes.Length, &zero);
		if (bytes.Length > 0)
		{
			Marshal.Copy(bytes, 0, (IntPtr)first, bytes.Length);
		}
		return chars;
	}

	internal static byte[] Read(CharVector* chars)
	{
		byte[] bytes = new byte[Module1.CharCount(chars)];
		for (uint index = 0u; index < bytes.Length; index++)
		{
			bytes[index] = *Module1.CharAt(chars, index);
		}
		return bytes;
	}

	internal static StringVector* Strings(params string[] values)
	{
		StringVector* strings = (StringVector*)Proxy(Memory(24));
		Module1.BuyStrings(strings, (uint)values.Length);
		foreach (string value in values)
		{
			*(TextString**)((byte*)strings + 16) = Module1.FillStrings(strings, *(TextString**)((byte*)strings + 16), 1u, Text(value));
		}
		return strings;
	}

	internal static string[] Read(StringVector* strings)
	{
		string[] values = new string[Module1.StringCount(strings)];
		for (int index = 0; index < values.Length; index++)
		{
			values[index] = Read((TextString*)(*(byte**)((byte*)strings + 12) + index * 28));
		}
		return values;
	}

	internal static TextString* Text(string value)
	{
		TextString* text = (TextString*)Memory(28);
		Module1.ConstructText(text);
		Module1.AssignManagedString(value, text);
		return text;
	}

	internal static string Read(TextString* text)
	{
		return Marshal.PtrToStringAnsi((IntPtr)Module1.TextData(text));
	}

	/// <summary>
	/// Zero-terminated ASCII bytes of value; they are never freed.
	/// </summary>
	internal static byte* Bytes(string value)
	{
		byte[] bytes = Encoding.ASCII.GetBytes(value + "\0");
		byte* memory = Memory(bytes.Length);
		Marshal.Copy(bytes, 0, (IntPtr)memory, bytes.Length);
		return memory;
	}

	/// <summary>
	/// An owner (100 bytes) whose map at 68 is set up and empty.
	/// </summary>
	internal static Owner* Owner()
	{
		byte* owner = Memory(100);
		Module1.InitTree((StringMapTree*)Proxy(owner + 68));
		return (Owner*)owner;
	}

	internal static StringMapTree* Map(Owner* owner)
	{
		return (StringMapTree*)((byte*)owner + 68);
	}

	/// <summary>
	/// The map's keys and values in iteration order, "key=value" each.
	/// </summary>
	internal static string Entries(StringMapTree* map)
	{
		StringBuilder entries = new StringBuilder();
		StringMapTree.Iterator iterator;
		StringMapTree.Iterator end;
		Module1.TreeEnd(map, &end);
		for (Module1.TreeBegin(map, &iterator); Module1.TreeIteratorsDiffer((StringMapTree.ConstIterator*)&iterator, (StringMapTree.ConstIterator*)&end); Module1.IncrementTreeIterator((StringMapTree.ConstIterator*)&iterator))
		{
			StringPair* pair = Module1.DereferenceTreeMutableIterator(&iterator);
			entries.Append(Read(Module1.PairKey(pair)) + "=" + Read((TextString*)((byte*)pair + 28)) + " ");
		}
		return entries.ToString().TrimEnd();
	}
}
