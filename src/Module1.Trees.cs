internal unsafe partial class Module1
{
	/// <summary>
	/// A new map node with null links, black, not nil, its value not constructed.
	/// </summary>
	internal static TreeNodeBase.Node* BuyNode(StringMapTree* tree)
	{
		TreeNodeBase.Node* result = AllocateNode((NodeAllocator*)((byte*)tree + 12), 1u);
		*NodeLeft(result) = null;
		*NodeParent(result) = null;
		*NodeRight(result) = null;
		*NodeColor(result) = 1;
		*NodeIsNil(result) = 0;
		return result;
	}

	internal static SetTreeBase.Node* BuyNode(StringSetTree* tree)
	{
		SetTreeBase.Node* result = AllocateNode((SetNodeAllocator*)((byte*)tree + 12), 1u);
		*NodeLeft(result) = null;
		*NodeParent(result) = null;
		*NodeRight(result) = null;
		*NodeColor(result) = 1;
		*NodeIsNil(result) = 0;
		return result;
	}

	/// <summary>
	/// Copies the subtree under root, which belongs to another tree, giving its top the parent
	/// passed. The copy's leaves point at this tree's head. Returns the copy's top, or the head for
	/// an empty subtree.
	/// </summary>
	internal static TreeNodeBase.Node* CopySubtree(StringMapTree* tree, TreeNodeBase.Node* root, TreeNodeBase.Node* parent)
	{
		TreeNodeBase.Node* result = *(TreeNodeBase.Node**)((byte*)tree + 24);
		if (*NodeIsNil(root) == 0)
		{
			result = BuyNode(tree);
			ConstructTextInPlace(PairKey(NodeValue(result)), PairKey(NodeValue(root)));
			ConstructTextInPlace((TextString*)((byte*)result + 40), (TextString*)((byte*)root + 40));
			*NodeColor(result) = *NodeColor(root);
			*NodeParent(result) = parent;
			*NodeLeft(result) = CopySubtree(tree, *NodeLeft(root), result);
			*NodeRight(result) = CopySubtree(tree, *NodeRight(root), result);
		}
		return result;
	}

	/// <summary>
	/// The map's value for key. An absent key is inserted with an empty value, and the tree is
	/// rebalanced as a red-black tree: a new node is red, and no red node may have a red parent.
	/// </summary>
	internal static TextString* GetOrAddValue(StringMap* map, TextString* key)
	{
		StringMapTree* tree = (StringMapTree*)map;
		TreeNodeBase.Node* head = *(TreeNodeBase.Node**)((byte*)tree + 24);
		TreeNodeBase.Node* node = FindLowerBoundNode(tree, key);
		if (node == head || KeyLess((KeyComparer*)((byte*)tree + 8), key, NodeKey(node)))
		{
			TreeNodeBase.Node* parent = head;
			bool addLeft = true;
			for (TreeNodeBase.Node* current = *TreeRootSlot(tree); *NodeIsNil(current) == 0; current = addLeft ? *NodeLeft(current) : *NodeRight(current))
			{
				parent = current;
				addLeft = KeyLess((KeyComparer*)((byte*)tree + 8), key, NodeKey(current));
			}
			node = BuyNode(tree);
			ConstructTextInPlace(PairKey(NodeValue(node)), key);
			ConstructText((TextString*)((byte*)node + 40));
			*NodeLeft(node) = head;
			*NodeRight(node) = head;
			*NodeParent(node) = parent;
			*NodeColor(node) = 0;
			*(int*)((byte*)tree + 28) = *(int*)((byte*)tree + 28) + 1;
			if (parent == head)
			{
				*TreeRootSlot(tree) = node;
				*TreeLeftmostSlot(tree) = node;
				*TreeRightmostSlot(tree) = node;
			}
			else if (addLeft)
			{
				*NodeLeft(parent) = node;
				if (parent == *TreeLeftmostSlot(tree))
				{
					*TreeLeftmostSlot(tree) = node;
				}
			}
			else
			{
				*NodeRight(parent) = node;
				if (parent == *TreeRightmostSlot(tree))
				{
					*TreeRightmostSlot(tree) = node;
				}
			}
			// The head is black, so the loop stops at the root.
			TreeNodeBase.Node* red = node;
			while (*NodeColor(*NodeParent(red)) == 0)
			{
				parent = *NodeParent(red);
				TreeNodeBase.Node* grandparent = *NodeParent(parent);
				TreeNodeBase.Node* uncle = parent == *NodeLeft(grandparent) ? *NodeRight(grandparent) : *NodeLeft(grandparent);
				if (*NodeColor(uncle) == 0)
				{
					*NodeColor(parent) = 1;
					*NodeColor(uncle) = 1;
					*NodeColor(grandparent) = 0;
					red = grandparent;
				}
				else if (parent == *NodeLeft(grandparent))
				{
					if (red == *NodeRight(parent))
					{
						red = parent;
						RotateLeft(tree, red);
					}
					*NodeColor(*NodeParent(red)) = 1;
					*NodeColor(grandparent) = 0;
					RotateRight(tree, grandparent);
				}
				else
				{
					if (red == *NodeLeft(parent))
					{
						red = parent;
						RotateRight(tree, red);
					}
					*NodeColor(*NodeParent(red)) = 1;
					*NodeColor(grandparent) = 0;
					RotateLeft(tree, grandparent);
				}
			}
			*NodeColor(*TreeRootSlot(tree)) = 1;
		}
		TextString* result = (TextString*)((byte*)node + 40);
		return result;
	}

	/// <summary>
	/// Assignment: unless other is the same tree, this one is cleared and other copied into it.
	/// </summary>
	internal static StringMapTree* AssignTree(StringMapTree* tree, StringMapTree* other)
	{
		if (tree != other)
		{
			ClearTree(tree);
			CopyTree(tree, other);
		}
		StringMapTree* result = tree;
		return result;
	}

	/// <summary>
	/// Destructor: clears the tree, frees the head, then runs the base chain.
	/// </summary>
	internal static void DestroyTree(StringMapTree* tree)
	{
		ClearTree(tree);
		DeallocateNode((NodeAllocator*)((byte*)tree + 12), *(TreeNodeBase.Node**)((byte*)tree + 24), 1u);
		DestroyTreeBase((TreeBase*)tree);
	}

	internal static void DestroyTree(StringSetTree* tree)
	{
		ClearTree(tree);
		DeallocateNode((SetNodeAllocator*)((byte*)tree + 12), *(SetTreeBase.Node**)((byte*)tree + 24), 1u);
		DestroySetTreeBase((SetTreeBase*)tree);
	}

	internal static void DestroyPair(StringPair* pair)
	{
		DestroyText(PairKey(pair));
		DestroyText((TextString*)((byte*)pair + 28));
	}
}
