using System.Runtime.InteropServices;

/// <summary>
/// Sets up containers the way the module's calls imply: zeroed memory of the container's size
/// with a proxy in word 0 that names it.
/// </summary>
internal static unsafe class Setup
{
	internal static byte* Container(int size)
	{
		byte* container = (byte*)Marshal.AllocHGlobal(size);
		for (int index = 0; index < size; index++)
		{
			container[index] = 0;
		}
		eval_d8 allocator = default(eval_d8);
		*(eval_q**)container = Module1.ConstructProxy(Module1.AllocateProxy(&allocator, 1u), (eval_eh*)container);
		return container;
	}

	/// <summary>
	/// A char vector holding the given bytes.
	/// </summary>
	internal static eval_am* Chars(params byte[] bytes)
	{
		eval_am* chars = (eval_am*)Container(24);
		Module1.BuyChars(chars, (uint)bytes.Length);
		byte zero = 0;
		byte* first = *(byte**)((byte*)chars + 12);
		*(byte**)((byte*)chars + 16) = Module1.FillChars(chars, first, (uint)bytes.Length, &zero);
		Marshal.Copy(bytes, 0, (System.IntPtr)first, bytes.Length);
		return chars;
	}

	/// <summary>
	/// A text string holding value.
	/// </summary>
	internal static eval_c8* Text(string value)
	{
		eval_c8* text = (eval_c8*)Marshal.AllocHGlobal(28);
		Module1.fm(text);
		Module1.AssignManagedString(value, text);
		return text;
	}

	internal static string Read(eval_c8* text)
	{
		return Marshal.PtrToStringAnsi((System.IntPtr)Module1.fn(text));
	}
}
