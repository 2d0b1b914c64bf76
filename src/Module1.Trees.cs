internal unsafe partial class Module1
{
	/// <summary>
	/// A new map node with null links, black, not nil, its value not constructed.
	/// </summary>
	internal static eval_di.eval_a* eval_a(eval_u* tree)
	{
		eval_di.eval_a* result = AllocateNode((eval_z*)((byte*)tree + 12), 1u);
		*NodeLeft(result) = null;
		*NodeParent(result) = null;
		*NodeRight(result) = null;
		*NodeColor(result) = 1;
		*NodeIsNil(result) = 0;
		return result;
	}

	internal static eval_be.eval_a* fr(eval_dz* tree)
	{
		eval_be.eval_a* result = AllocateNode((eval_ab*)((byte*)tree + 12), 1u);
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
	internal static eval_di.eval_a* eval_a(eval_u* tree, eval_di.eval_a* root, eval_di.eval_a* parent)
	{
		eval_di.eval_a* result = *(eval_di.eval_a**)((byte*)tree + 24);
		if (*NodeIsNil(root) == 0)
		{
			result = eval_a(tree);
			eval_a(PairKey(NodeValue(result)), PairKey(NodeValue(root)));
			eval_a((eval_c8*)((byte*)result + 40), (eval_c8*)((byte*)root + 40));
			*NodeColor(result) = *NodeColor(root);
			*NodeParent(result) = parent;
			*NodeLeft(result) = eval_a(tree, *NodeLeft(root), result);
			*NodeRight(result) = eval_a(tree, *NodeRight(root), result);
		}
		return result;
	}

	/// <summary>
	/// The map's value for key. An absent key is inserted with an empty value, and the tree is
	/// rebalanced as a red-black tree: a new node is red, and no red node may have a red parent.
	/// </summary>
	internal static eval_c8* eval_a(eval_dx* map, eval_c8* key)
	{
		eval_u* tree = (eval_u*)map;
		eval_di.eval_a* head = *(eval_di.eval_a**)((byte*)tree + 24);
		eval_di.eval_a* node = FindLowerBoundNode(tree, key);
		if (node == head || KeyLess((eval_f0*)((byte*)tree + 8), key, NodeKey(node)))
		{
			eval_di.eval_a* parent = head;
			bool addLeft = true;
			for (eval_di.eval_a* current = *TreeRootSlot(tree); *NodeIsNil(current) == 0; current = addLeft ? *NodeLeft(current) : *NodeRight(current))
			{
				parent = current;
				addLeft = KeyLess((eval_f0*)((byte*)tree + 8), key, NodeKey(current));
			}
			node = eval_a(tree);
			eval_a(PairKey(NodeValue(node)), key);
			fm((eval_c8*)((byte*)node + 40));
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
			eval_di.eval_a* red = node;
			while (*NodeColor(*NodeParent(red)) == 0)
			{
				parent = *NodeParent(red);
				eval_di.eval_a* grandparent = *NodeParent(parent);
				eval_di.eval_a* uncle = parent == *NodeLeft(grandparent) ? *NodeRight(grandparent) : *NodeLeft(grandparent);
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
		eval_c8* result = (eval_c8*)((byte*)node + 40);
		return result;
	}

	/// <summary>
	/// Assignment: unless other is the same tree, this one is cleared and other copied into it.
	/// </summary>
	internal static eval_u* eval_b(eval_u* tree, eval_u* other)
	{
		if (tree != other)
		{
			ClearTree(tree);
			CopyTree(tree, other);
		}
		eval_u* result = tree;
		return result;
	}

	/// <summary>
	/// Destructor: clears the tree, frees the head, then runs the base chain.
	/// </summary>
	internal static void eval_e(eval_u* tree)
	{
		ClearTree(tree);
		DeallocateNode((eval_z*)((byte*)tree + 12), *(eval_di.eval_a**)((byte*)tree + 24), 1u);
		DestroyTreeBase((eval_a5*)tree);
	}

	internal static void eval_e(eval_dz* tree)
	{
		ClearTree(tree);
		DeallocateNode((eval_ab*)((byte*)tree + 12), *(eval_be.eval_a**)((byte*)tree + 24), 1u);
		DestroySetTreeBase((eval_be*)tree);
	}

	internal static void eval_a(eval_aa* pair)
	{
		fu(PairKey(pair));
		fu((eval_c8*)((byte*)pair + 28));
	}
}
