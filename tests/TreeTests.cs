/*
 * Tests the red-black trees behind the owner's string map and behind a string set. Map entries go
 * in through SetEntry and are read back through Setup.Entries and the tree iterators. BlackHeight
 * walks the nodes to check parent links, colors and equal black heights. The set test links nodes
 * by hand, then rotates and iterates them; other tests cover lower bound, copying, clearing and
 * destroying.
 */
using System;
using System.Linq;
using Xunit;

public unsafe class TreeTests
{
	private static void Set(Owner* owner, string key, string value)
	{
		Module1.SetEntry(owner, Setup.Text(key), Setup.Text(value));
	}

	/// <summary>
	/// Checks the red-black rules below node and returns its black height.
	/// </summary>
	private static int BlackHeight(TreeNodeBase.Node* node)
	{
		// A nil node is a leaf and counts 1 toward the black height.
		if (*Module1.NodeIsNil(node) != 0)
		{
			return 1;
		}
		foreach (IntPtr pointer in new[] { (IntPtr)(*Module1.NodeLeft(node)), (IntPtr)(*Module1.NodeRight(node)) })
		{
			TreeNodeBase.Node* child = (TreeNodeBase.Node*)pointer;
			// Each real child must point back at its parent, and a node of color 0 may not have a
			// child of color 0, so 0 marks red.
			Assert.True(*Module1.NodeIsNil(child) != 0 || *Module1.NodeParent(child) == node);
			Assert.False(*Module1.NodeColor(node) == 0 && *Module1.NodeColor(child) == 0);
		}
		int left = BlackHeight(*Module1.NodeLeft(node));
		// Both subtrees must have the same black height; the node then adds its color, 1 for black
		// and 0 for red.
		Assert.Equal(left, BlackHeight(*Module1.NodeRight(node)));
		return left + *Module1.NodeColor(node);
	}

	[Fact]
	public void SetEntryFillsTheOwnersMapInKeyOrder()
	{
		Owner* owner = Setup.Owner();
		Set(owner, "pear", "green");
		Set(owner, "apple", "red");
		Set(owner, "fig", "purple");
		// Setting "apple" again replaces its value, so the size stays 3 and iteration stays in key
		// order.
		Set(owner, "apple", "yellow");
		Assert.Equal("apple=yellow fig=purple pear=green", Setup.Entries(Setup.Map(owner)));
		Assert.Equal(3u, Module1.TreeSize(Setup.Map(owner)));
		Assert.False(Module1.TreeEmpty(Setup.Map(owner)));
	}

	[Fact]
	public void InsertsKeepTheTreeBalancedAndOrderedBothWays()
	{
		Owner* owner = Setup.Owner();
		StringMapTree* map = Setup.Map(owner);
		// Because 7 and 24 share no factor, (index * 7) % 24 visits each of 0 to 23 once, giving
		// "00", "07", "14", "21", "04" and so on. The first 12 keys are inserted in that order and
		// the rest in reverse.
		string[] keys = Enumerable.Range(0, 24).Select(index => ((index * 7) % 24).ToString("D2")).ToArray();
		foreach (string key in keys.Take(12).Concat(keys.Skip(12).Reverse()))
		{
			Set(owner, key, "v" + key);
		}
		// Overwriting an existing key leaves the count at 24.
		Set(owner, "07", "overwritten");
		Assert.Equal(24u, Module1.TreeSize(map));
		// The root is black (color 1), and BlackHeight asserts the rules through the whole tree.
		Assert.Equal(1, *Module1.NodeColor(*Module1.TreeRootSlot(map)));
		BlackHeight(*Module1.TreeRootSlot(map));
		string expected = string.Join(" ", keys.OrderBy(key => key, StringComparer.Ordinal).Select(key => key + "=" + (key == "07" ? "overwritten" : "v" + key)));
		Assert.Equal(expected, Setup.Entries(map));
		// The header's leftmost and rightmost slots must track the minimum and maximum nodes after
		// all the rebalancing.
		Assert.True(*Module1.TreeLeftmostSlot(map) == Module1.MinNode(*Module1.TreeRootSlot(map)));
		Assert.True(*Module1.TreeRightmostSlot(map) == Module1.MaxNode(*Module1.TreeRootSlot(map)));
		StringMapTree.Iterator* iterator = Module1.TreeEnd(map, (StringMapTree.Iterator*)Setup.Memory(8));
		string backwards = "";
		// Starting from end, 24 decrements reach each key once; prepending each key makes the
		// string read in ascending order.
		for (int count = 0; count < 24; count++)
		{
			Module1.DecrementTreeMutableIterator(iterator);
			backwards = Setup.Read(Module1.NodeKey(Module1.TreeIteratorNode((StringMapTree.ConstIterator*)iterator))) + " " + backwards;
		}
		Assert.Equal(string.Join(" ", keys.OrderBy(key => key, StringComparer.Ordinal)), backwards.Trim());
	}

	[Fact]
	public void TreeLowerBoundFindsTheFirstKeyNotLess()
	{
		Owner* owner = Setup.Owner();
		StringMapTree* map = Setup.Map(owner);
		Set(owner, "b", "1");
		Set(owner, "d", "2");
		StringMapTree.Iterator iterator;
		// Lower bound returns the exact key "b", the next larger key "d" for "c", and end for "e",
		// which is greater than every key.
		Module1.TreeLowerBound(map, &iterator, Setup.Text("b"));
		Assert.Equal("b", Setup.Read(Module1.PairKey(Module1.DereferenceTreeMutableIterator(&iterator))));
		Module1.TreeLowerBound(map, &iterator, Setup.Text("c"));
		Assert.Equal("d", Setup.Read(Module1.PairKey(Module1.DereferenceTreeMutableIterator(&iterator))));
		StringMapTree.ConstIterator end;
		Module1.TreeEndConst(map, &end);
		Module1.TreeLowerBound(map, (StringMapTree.ConstIterator*)&iterator, Setup.Text("e"));
		Assert.True(Module1.TreeIteratorsEqual((StringMapTree.ConstIterator*)&iterator, &end));
	}

	[Fact]
	public void AssignMapCopiesAndClearTreeAndDestroyMapEmpty()
	{
		Owner* source = Setup.Owner();
		Set(source, "k1", "a");
		Set(source, "k2", "b");
		Set(source, "k3", "c");
		Owner* target = Setup.Owner();
		Set(target, "old", "x");
		// The target's old entry is replaced by copies of the source's three; a later change in
		// the source does not reach the target, so nodes and text were copied.
		Module1.AssignMap((StringMap*)Setup.Map(target), (StringMap*)Setup.Map(source));
		Set(source, "k2", "changed");
		Assert.Equal("k1=a k2=b k3=c", Setup.Entries(Setup.Map(target)));
		Assert.Equal("k1=a k2=changed k3=c", Setup.Entries(Setup.Map(source)));
		Assert.Equal(3u, Module1.TreeSize(Setup.Map(target)));
		BlackHeight(*Module1.TreeRootSlot(Setup.Map(target)));
		// Clearing leaves an empty tree whose end cannot be decremented, since there is no last
		// element.
		Module1.ClearTree(Setup.Map(target));
		Assert.True(Module1.TreeEmpty(Setup.Map(target)));
		Assert.Equal("", Setup.Entries(Setup.Map(target)));
		StringMapTree.Iterator* end = Module1.TreeEnd(Setup.Map(target), (StringMapTree.Iterator*)Setup.Memory(8));
		Assert.Throws<ArgumentException>(() => { Module1.DecrementTreeMutableIterator(end); });
		// Assigning a map to itself is accepted, and destroying a map zeroes its word 0.
		Module1.AssignMap((StringMap*)Setup.Map(target), (StringMap*)Setup.Map(target));
		Module1.DestroyMap((StringMap*)Setup.Map(source));
		Assert.Equal(0, *(int*)Setup.Map(source));
	}

	[Fact]
	public void SetNodesLinkRotateAndIterateInOrder()
	{
		// Uses a 32-byte set: word 0 holds the proxy, offset 24 the head node that serves as nil,
		// and offset 28 the size, which the test sets to 3 by hand.
		StringSetTree* set = (StringSetTree*)Setup.Proxy(Setup.Memory(32));
		Module1.InitTree(set);
		StringSetTree.Iterator* begin = Module1.TreeBegin(set, (StringSetTree.Iterator*)Setup.Memory(8));
		StringSetTree.Iterator* end = Module1.TreeEnd(set, (StringSetTree.Iterator*)Setup.Memory(8));
		Assert.True(Module1.TreeIteratorsEqual((StringSetTree.ConstIterator*)begin, (StringSetTree.ConstIterator*)end));
		SetTreeBase.Node* head = *(SetTreeBase.Node**)((byte*)set + 24);
		SetTreeBase.Node*[] nodes = new SetTreeBase.Node*[3];
		for (int index = 0; index < 3; index++)
		{
			// Each node gets its one-letter text at offset 12 and has both children set to the
			// head, which makes it a leaf.
			nodes[index] = Module1.BuyNode(set);
			Module1.ConstructText((TextString*)((byte*)nodes[index] + 12));
			Module1.AssignManagedString("abc".Substring(index, 1), (TextString*)((byte*)nodes[index] + 12));
			*Module1.NodeLeft(nodes[index]) = head;
			*Module1.NodeRight(nodes[index]) = head;
		}
		// a at the root, b its right child, c b's right child: a chain that RotateLeft balances.
		*Module1.TreeRootSlot(set) = nodes[0];
		*Module1.NodeParent(nodes[0]) = head;
		*Module1.NodeRight(nodes[0]) = nodes[1];
		*Module1.NodeParent(nodes[1]) = nodes[0];
		*Module1.NodeRight(nodes[1]) = nodes[2];
		*Module1.NodeParent(nodes[2]) = nodes[1];
		*Module1.TreeLeftmostSlot(set) = Module1.MinNode(nodes[0]);
		*Module1.TreeRightmostSlot(set) = Module1.MaxNode(nodes[0]);
		*(int*)((byte*)set + 28) = 3;
		// Rotating left at a lifts b to the root with a as its left child, and RotateRight at b
		// undoes it.
		Module1.RotateLeft(set, nodes[0]);
		Assert.True(*Module1.TreeRootSlot(set) == nodes[1]);
		Assert.True(*Module1.NodeLeft(nodes[1]) == nodes[0] && *Module1.NodeParent(nodes[0]) == nodes[1]);
		Module1.RotateRight(set, nodes[1]);
		Assert.True(*Module1.TreeRootSlot(set) == nodes[0] && *Module1.NodeRight(nodes[0]) == nodes[1]);
		// After the next rotation, the in-order walk from the leftmost node still gives a, b, c.
		Module1.RotateLeft(set, nodes[0]);
		string visited = "";
		for (Module1.TreeBegin(set, begin); Module1.TreeIteratorsDiffer((StringSetTree.ConstIterator*)begin, (StringSetTree.ConstIterator*)end); Module1.IncrementTreeIterator((StringSetTree.ConstIterator*)begin))
		{
			visited += Setup.Read((TextString*)((byte*)Module1.TreeIteratorNode((StringSetTree.ConstIterator*)begin) + 12));
		}
		Assert.Equal("abc", visited);
		// Incrementing the end iterator throws.
		Assert.Throws<ArgumentException>(() => { Module1.IncrementTreeIterator((StringSetTree.ConstIterator*)end); });
		// Clearing points the root and leftmost slots back at the head, so begin equals end again;
		// destroying the wrapper zeroes its word 0.
		Module1.ClearTree(set);
		Assert.True(*Module1.TreeRootSlot(set) == head && *Module1.TreeLeftmostSlot(set) == head);
		Assert.True(Module1.TreeIteratorsEqual((StringSetTree.ConstIterator*)Module1.TreeBegin(set, begin), (StringSetTree.ConstIterator*)end));
		Module1.DestroySetWrapper((SetWrapper*)set);
		Assert.Equal(0, *(int*)set);
	}
}
