using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A text string: its text block at 4, length at 20, capacity at 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct TextString
{
}

/// <summary>
/// A pair of two strings, key first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct StringPair
{
}

/// <summary>
/// A char vector: proxy at 0, allocator at 8, first at 12, last at 16, end of storage at 20.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct CharVector
{
}

/// <summary>
/// A string vector, laid out as CharVector with 28-byte elements.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct StringVector
{
}

/// <summary>
/// A string map tree: proxy at 0, comparer at 8, node allocator at 12, allocator at 20, head node
/// at 24, count at 28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct StringMapTree
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Iterator
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct StringMap
{
}

/// <summary>
/// A string set tree, laid out as StringMapTree.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct StringSetTree
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Iterator
	{
	}
}

/// <summary>
/// Iterators: the owner at 0, the position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ConstCharIterator
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CharIterator
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ConstStringListIterator
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct StringListIterator
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ConstTextIterator
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct TextIterator
{
}

/// <summary>
/// A proxy: its one word is the owning container.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ContainerProxy
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ContainerBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct IteratorBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct TextIteratorBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CharIteratorOuter
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CharIteratorInner
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct TreeIteratorOuter
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct TreeIteratorInner
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct StringListIteratorOuter
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct StringListIteratorInner
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SetIteratorOuter
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SetIteratorInner
{
}

/// <summary>
/// Views of a container that the destructor chains cast to, each of its size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct Table
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct VectorValueBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct MapHolder
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct TreeBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct TreeAllocBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct TreeValueBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct TreeNodeBase
{
	/// <summary>
	/// A map node: left at 0, parent at 4, right at 8, pair at 12, colour at 68 (0 red, 1 black),
	/// nil flag at 69.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct Node
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SetWrapper
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct StringSet
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SetTree
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SetTreeBase
{
	/// <summary>
	/// A set node: links as in the map node, string at 12, colour at 40, nil flag at 41.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	[NativeCppClass]
	internal struct Node
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SetNodeBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SetValueBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SetHolder
{
}

/// <summary>
/// A record: number (ushort) at 144, name at 148, first text at 176, second text at 204, total
/// (int) at 304.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 308)]
[NativeCppClass]
internal struct Record
{
}

/// <summary>
/// An item, its text at 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct Item
{
}

/// <summary>
/// An owner, its map at 68.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 100)]
[NativeCppClass]
internal struct Owner
{
}

/// <summary>
/// A critical section, and the lock guard that wraps one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct CriticalSection
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct LockGuard
{
}

/// <summary>
/// The language support object and its message holder: one handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct LanguageSupport
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct MessageHolder
{
}

/// <summary>
/// A system time.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct SystemTime
{
}

/// <summary>
/// Time parts: nine ints, seconds first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct TimeParts
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct eval_dw
{
}

/// <summary>
/// Two sizes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SizePair
{
}

/// <summary>
/// Allocators, the comparer and tags: empty.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CharAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct StringAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct NodeAllocatorBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct NodeAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct NodeSlotAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct ProxyAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct SetNodeAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct SetNodeSlotAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct KeyComparer
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct IteratorCategoryTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct ScalarPointerTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct RangeTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct NonscalarPointerTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct ScalarValueTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct NonscalarValueTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct PointerReadTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct StringCategoryTag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct UncheckedTag
{
}

/// <summary>
/// Types met only in the signatures of imports that nothing calls: empty.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_ev
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_cc
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_bv
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_dr
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_et
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_er
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_gb
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_d9
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_c
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct b0
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_ao
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_al
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct a3
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct ak
{
}

internal struct Initialization
{
	internal enum State
	{
	}
}

/// <summary>
/// 0 means not initialized.
/// </summary>
internal enum NativeStartupState
{
}

/// <summary>
/// A class of this module: GetCurrentModuleHandle takes its Module.
/// </summary>
internal class ThisModule
{
}
