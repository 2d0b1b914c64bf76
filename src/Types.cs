using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A text string: its text block at 4, length at 20, capacity at 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct eval_c8
{
}

/// <summary>
/// A pair of two strings, key first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct eval_aa
{
}

/// <summary>
/// A char vector: proxy at 0, allocator at 8, first at 12, last at 16, end of storage at 20.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct eval_am
{
}

/// <summary>
/// A string vector, laid out as eval_am with 28-byte elements.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct eval_ck
{
}

/// <summary>
/// A string map tree: proxy at 0, comparer at 8, node allocator at 12, allocator at 20, head node at 24, count at 28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_u
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct eval_a
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct eval_b
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_dx
{
}

/// <summary>
/// A string set tree, laid out as eval_u.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_dz
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct eval_a
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct eval_b
	{
	}
}

/// <summary>
/// Iterators: the owner at 0, the position at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct eval_f6
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct eval_y
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct eval_af
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct eval_ay
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct eval_x
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct eval_bs
{
}

/// <summary>
/// A proxy: its one word is the owning container.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_q
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_eh
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_a8
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_cz
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_c3
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_ct
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_e9
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_j
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_e0
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_dg
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_f2
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_d6
{
}

/// <summary>
/// Views of a container that the destructor chains cast to, each of its size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct eval_m
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct eval_b8
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_bw
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_a5
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_eg
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_ca
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_di
{
	/// <summary>
	/// A map node: left at 0, parent at 4, right at 8, pair at 12, colour at 68 (0 red, 1 black), nil flag at 69.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct eval_a
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_eb
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_gd
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_ej
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_be
{
	/// <summary>
	/// A set node: links as in the map node, string at 12, colour at 40, nil flag at 41.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	[NativeCppClass]
	internal struct eval_a
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_cx
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_bg
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct eval_ex
{
}

/// <summary>
/// A record: number (ushort) at 144, name at 148, first text at 176, second text at 204, total (int) at 304.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 308)]
[NativeCppClass]
internal struct eval_dv
{
}

/// <summary>
/// An item, its text at 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct eval_cr
{
}

/// <summary>
/// An owner, its map at 68.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 100)]
[NativeCppClass]
internal struct eval_b7
{
}

/// <summary>
/// A critical section, and the lock guard that wraps one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct eval_el
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct eval_en
{
}

/// <summary>
/// The language support object and its message holder: one handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_e7
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct eval_fm
{
}

/// <summary>
/// A system time.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct eval_bf
{
}

/// <summary>
/// Time parts: nine ints, seconds first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct aj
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
internal struct eval_ba
{
}

/// <summary>
/// Allocators, the comparer and tags: empty.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_de
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_ey
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_du
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_z
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_ag
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_d8
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_ab
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_d2
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_f0
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_b9
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_ac
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_bp
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_g
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_fc
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_f4
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_az
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_fu
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct eval_v
{
}

/// <summary>
/// Types met only in the signatures of imports no job calls: empty.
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

internal struct eval_as
{
	internal enum eval_a
	{
	}
}

/// <summary>
/// 0 means not initialized.
/// </summary>
internal enum eval_cv
{
}

/// <summary>
/// A class of this module: GetCurrentModuleHandle takes its Module.
/// </summary>
internal class eval_bq
{
}
