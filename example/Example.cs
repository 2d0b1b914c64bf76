/*
 * Main runs the module's calls on unmanaged memory. It searches and wildcard-matches ANSI strings,
 * builds and reads a char vector, and fills a string map through its owner, then walks it in key
 * order. Last, it prints the module's lock and exit-list state. Bytes, Container and Text build
 * the raw arguments those calls take.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A short tour of the module's calls, made as the rest of the program makes them.
/// </summary>
internal static unsafe class Example
{
	private static byte* Bytes(string value)
	{
		// The copy is zero-terminated, which the module's byte-string calls rely on to find the
		// end.
		return (byte*)Marshal.StringToHGlobalAnsi(value);
	}

	/// <summary>
	/// Zeroed memory of the container's size with a proxy that names it in word 0.
	/// </summary>
	private static byte* Container(byte* container, int size)
	{
		// Every byte after the proxy word starts at zero, so the container's pointers and counts
		// begin as null and 0.
		for (int index = 0; index < size; index++)
		{
			container[index] = 0;
		}
		ProxyAllocator allocator = default(ProxyAllocator);
		*(ContainerProxy**)container = Module1.ConstructProxy(Module1.AllocateProxy(&allocator, 1u), (ContainerBase*)container);
		return container;
	}

	private static TextString* Text(string value)
	{
		// 28 bytes is the size of TextString.
		TextString* text = Module1.ConstructText((TextString*)Marshal.AllocHGlobal(28));
		Module1.AssignManagedString(value, text);
		return text;
	}

	private static void Main()
	{
		byte* sentence = Bytes("The Quick Brown Fox");
		// Subtracting sentence turns the returned pointer into a byte offset.
		Console.WriteLine("FindNoCase(\"The Quick Brown Fox\", \"brown\"): offset " + (Module1.FindNoCase(sentence, Bytes("brown")) - sentence));
		Console.WriteLine("FindNoCase(\"The Quick Brown Fox\", \"cat\"): " + (Module1.FindNoCase(sentence, Bytes("cat")) == null ? "null" : "found"));
		// Each pair holds the pattern first and the text second, in that argument order.
		foreach (string[] match in new[] { new[] { "a%c", "abc" }, new[] { "ab%", "xab" }, new[] { "%.txt", "notes.txt" } })
		{
			Console.WriteLine("WildcardMatch(\"" + match[0] + "\", \"" + match[1] + "\"): " + Module1.WildcardMatch(Bytes(match[0]), Bytes(match[1])));
		}

		// 24 bytes is the CharVector size: proxy at 0, first at 12, last at 16 and end of storage
		// at 20.
		byte* charsMemory = stackalloc byte[24];
		CharVector* chars = (CharVector*)Container(charsMemory, 24);
		Module1.BuyChars(chars, 5u);
		// The fill byte is passed by address, and FillChars starts from first (offset 12). Its
		// result is stored as the vector's last (offset 16).
		byte fill = (byte)'x';
		*(byte**)(charsMemory + 16) = Module1.FillChars(chars, *(byte**)(charsMemory + 12), 5u, &fill);
		*Module1.CharAt(chars, 0u) = (byte)'h';
		*Module1.CharAt(chars, 4u) = (byte)'o';
		string read = "";
		for (uint index = 0u; index < Module1.CharCount(chars); index++)
		{
			read += (char)*Module1.CharAt(chars, index);
		}
		Console.WriteLine("char vector: \"" + read + "\", count " + Module1.CharCount(chars) + ", capacity " + Module1.CharCapacity(chars));
		Module1.TidyChars(chars);

		// The owner is 100 bytes and its map starts at 68, so the 32-byte tree fills bytes 68 to
		// 99.
		byte* owner = stackalloc byte[100];
		StringMapTree* map = (StringMapTree*)Container(owner + 68, 32);
		Module1.InitTree(map);
		// SetEntry takes the owner, not the map, and finds the map at offset 68.
		Module1.SetEntry((Owner*)owner, Text("pear"), Text("green"));
		Module1.SetEntry((Owner*)owner, Text("apple"), Text("red"));
		Module1.SetEntry((Owner*)owner, Text("fig"), Text("purple"));
		Console.WriteLine("map of " + Module1.TreeSize(map) + " in key order:");
		StringMapTree.Iterator iterator;
		StringMapTree.Iterator end;
		Module1.TreeEnd(map, &end);
		for (Module1.TreeBegin(map, &iterator); Module1.TreeIteratorsDiffer((StringMapTree.ConstIterator*)&iterator, (StringMapTree.ConstIterator*)&end); Module1.IncrementTreeIterator((StringMapTree.ConstIterator*)&iterator))
		{
			StringPair* pair = Module1.DereferenceTreeMutableIterator(&iterator);
			// The value string sits at offset 28, after the 28-byte key in the 56-byte pair.
			Console.WriteLine("  " + Marshal.PtrToStringAnsi((IntPtr)Module1.TextData(Module1.PairKey(pair))) + " = " + Marshal.PtrToStringAnsi((IntPtr)Module1.TextData((TextString*)((byte*)pair + 28))));
		}
		Module1.DestroyMap((StringMap*)map);

		Console.WriteLine("module lock object: " + (Module1.HasModuleLock() ? "present" : "none") + ", references " + Module1.lockCount);
		// Pointer subtraction counts entries, not bytes.
		Console.WriteLine("exit list: capacity " + Module1.exitListCapacity + ", entries " + (Module1.exitListCursor - Module1.exitList));
		Console.WriteLine("quick exit list: capacity " + Module1.quickExitListCapacity + ", entries " + (Module1.quickExitListCursor - Module1.quickExitList));
	}
}
