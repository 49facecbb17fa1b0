/*
 * Provides a binary tree that callers build and edit through a cursor, with snapshot traversals in
 * six orders. MoveLeft and MoveRight record the node they left in prior, along with the side taken
 * in wentLeft. A later Insert, made while the cursor sits on a null child, uses those two fields
 * to attach the new node to the right slot. Remove only detaches leaves and moves the cursor up to
 * the parent. Each traversal call builds a fresh list through the nested TreeTraversal class. That
 * list holds either node values or the nodes themselves, depending on the isNode flag.
 */
using System;
using System.Collections;

namespace Solrizo.Common
{
	public class BinaryTree
	{
		#region ... Declarations ...

		protected BinaryTreeNode root;
		protected BinaryTreeNode cursor;
		/// <summary>
		/// Node the cursor last stepped down from; MoveUp, MoveRoot, MoveNode and Reset clear it,
		/// so an Insert right after those can only create a root.
		/// </summary>
		protected BinaryTreeNode prior;
		protected Boolean wentLeft;
		/// <summary>
		/// Incremented by each successful Insert and decremented by each Remove; Clear sets it back
		/// to zero.
		/// </summary>
		protected int size;

		/// <summary>
		/// Builds the whole sequence eagerly on each GetEnumerator call, so a tree changed
		/// afterwards does not alter an enumerator already handed out.
		/// </summary>
		private class TreeTraversal
		{
			#region ... Declarations ...
			/// <summary>
			/// Positive values are forward orders and their negatives are the exact reversals; any
			/// other value falls through to pre-order in Init.
			/// </summary>
			public const int PreOrder            = 1;
			public const int InOrder             = 2;
			public const int PostOrder           = 3;
			public const int ReversePreOrder     = -1;
			public const int ReverseInOrder      = -2;
			public const int ReversePostOrder    = -3;

			protected BinaryTreeNode root;
			protected int order;

			/// <summary>
			/// When true the list receives BinaryTreeNode objects, otherwise the values they hold.
			/// </summary>
			private Boolean isNode = false;
			private IList   list   = null;
			#endregion

			#region ... Constructors ...

			public TreeTraversal(BinaryTreeNode root)
			{
				this.root = root;
			}

			public TreeTraversal(BinaryTreeNode root, int order) :
				this(root)
			{
				this.order = order;
			}

			#endregion

			public void SetOrder(int order)
			{
				this.order = order;
			}

			public void SetNode(Boolean isNode)
			{
				this.isNode = isNode;
			}

			/// <summary>
			/// A new ArrayList is made every time, so repeated enumeration of one traversal never
			/// appends to an old list.
			/// </summary>
			private void Init()
			{
				list = new ArrayList();
				switch(order)
				{
					case InOrder:
						InOrderTraversal(list, root);
						break;
					case PostOrder:
						PostOrderTraversal(list, root);
						break;
					case ReversePreOrder:
						ReversePreOrderTraversal(list, root);
						break;
					case ReverseInOrder:
						ReverseInOrderTraversal(list, root);
						break;
					case ReversePostOrder:
						ReversePostOrderTraversal(list, root);
						break;
					// Covers PreOrder and also any unrecognised order, including 0 from the
					// one-argument constructor.
					default:
						PreOrderTraversal(list, root);
						break;
				}
			}

			private void PreOrderTraversal(
				IList list,
				BinaryTreeNode node)
			{
				// The null check ends recursion at missing children, and a null start node yields
				// an empty list.
				if (node == null)
					return;
				if (isNode)
					list.Add(node);
				else
					list.Add(node.GetValue());
				PreOrderTraversal(list, node.GetLeft());
				PreOrderTraversal(list, node.GetRight());
			}

			private void InOrderTraversal(
				IList list,
				BinaryTreeNode node)
			{
				if (node == null)
					return;
				InOrderTraversal(list, node.GetLeft());
				if (isNode)
					list.Add(node);
				else
					list.Add(node.GetValue());
				InOrderTraversal(list, node.GetRight());
			}
			
			private void PostOrderTraversal(
				IList list,
				BinaryTreeNode node)
			{
				if (node == null)
					return;
				PostOrderTraversal(list, node.GetLeft());
				PostOrderTraversal(list, node.GetRight());
				if (isNode)
					list.Add(node);
				else
					list.Add(node.GetValue());
			}

			/// <summary>
			/// Visits right, left, then node, the reverse of pre-order: for root A with children B
			/// (left) and C (right), pre-order is A B C and this gives C B A.
			/// </summary>
			private void ReversePreOrderTraversal(
				IList list,
				BinaryTreeNode node)
			{
				if (node == null)
				return;
				ReversePreOrderTraversal(list, node.GetRight());
				ReversePreOrderTraversal(list, node.GetLeft());
				if (isNode)
					list.Add(node);
				else
					list.Add(node.GetValue());
			}

			/// <summary>
			/// Visits right, node, left; with A, B, C as above, in-order B A C becomes C A B.
			/// </summary>
			private void ReverseInOrderTraversal(
				IList list,
				BinaryTreeNode node)
			{
				if (node == null)
					return;
				ReverseInOrderTraversal(list, node.GetRight());
				if (isNode)
					list.Add(node);
				else
					list.Add(node.GetValue());
				ReverseInOrderTraversal(list, node.GetLeft());
			}
			
			/// <summary>
			/// Visits node, right, left, reversing post-order: B C A becomes A C B.
			/// </summary>
			private void ReversePostOrderTraversal(
				IList list,
				BinaryTreeNode node)
			{
				if (node == null)
					return;
				if (isNode)
					list.Add(node);
				else
					list.Add(node.GetValue());
				ReversePostOrderTraversal(list, node.GetRight());
				ReversePostOrderTraversal(list, node.GetLeft());
			}

			public IEnumerator GetEnumerator()
			{
				Init();
				return list.GetEnumerator();
			}
		}
		#endregion

		private Boolean isNode = false;

		public BinaryTree()
		{
			Clear();
		}

		/// <summary>
		/// Drops the whole tree by releasing the root; the cursor and insertion state return to the
		/// empty-tree start.
		/// </summary>
		public void Clear()
		{
			root    = null;
			cursor  = null;
			prior   = null;
			size    = 0;
			wentLeft= false;
		}

		/// <summary>
		/// Keeps the tree and size unchanged and only puts the cursor back on the root.
		/// </summary>
		public void Reset()
		{
			cursor   = root;
			prior    = null;
			wentLeft = false;
		}

		/// <summary>
		/// The cursor must be non-null (check Valid first); otherwise the call throws
		/// NullReferenceException.
		/// </summary>
		public object GetValue()
		{
			return cursor.GetValue();
		}

		public void SetValue(object val)
		{
			cursor.SetValue(val);
		}

		/// <summary>
		/// prior and wentLeft are recorded before stepping, so landing on a null child still lets
		/// Insert know where to attach.
		/// </summary>
		public void MoveLeft()
		{
			prior    = cursor;
			wentLeft = true;
			cursor   = cursor.GetLeft();
		}

		public void MoveRight()
		{
			prior    = cursor;
			wentLeft = false;
			cursor   = cursor.GetRight();
		}

		public void MoveUp()
		{
			prior  = null;
			cursor = cursor.GetParent();
		}

		public void MoveRoot()
		{
			prior  = null;
			cursor = root;
		}

		public void MoveNode(BinaryTreeNode node)
		{
			prior  = null;
			cursor = node;
		}

		public Boolean Valid()
		{
			return cursor != null;
		}

		public Boolean HasLeft()
		{
			return (cursor == null ? false : cursor.GetLeft() != null);
		}

		public Boolean HasRight()
		{
			return (cursor == null ? false : cursor.GetRight() != null);
		}

		public Boolean IsLeftChild()
		{
			return (cursor == null ? false : cursor.IsLeftChild());
		}

		public Boolean IsRightChild()
		{
			return (cursor == null ? false : cursor.IsRightChild());
		}

		/// <summary>
		/// Returns false on an empty tree, even though root and cursor are then both null.
		/// </summary>
		public Boolean IsRoot()
		{
			if (root == cursor && root != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Only fills an empty spot. For example, with root A: Reset, MoveLeft leaves prior=A,
		/// wentLeft=true and cursor=null, then Insert(B) sets A's left child to B. The cursor ends
		/// on the new node, so a second Insert without moving throws.
		/// </summary>
		public void Insert(object val)
		{
			if (cursor != null)
				throw new SystemException("Insertion does not overwrite value.");
			if (prior == null)
			{
				if (root != null)
					throw new SystemException("Insertion at root only allowed in empty tree.");
				cursor = root = new BinaryTreeNode(val);
			}
			else
				if (wentLeft)
					prior.SetLeft(cursor = new BinaryTreeNode(val));
				else
					prior.SetRight(cursor = new BinaryTreeNode(val));
		    ++size;
		}
	       
		/// <summary>
		/// Only a leaf under the cursor can be removed; afterwards the cursor sits on its former
		/// parent via MoveUp.
		/// </summary>
		public object Remove()
		{
			if (cursor == null)
				throw new SystemException("Node to be removed exists");
			if (HasLeft() || HasRight())
				throw new SystemException("Node to be removed exists");
			object val = cursor.GetValue();
			if (IsLeftChild())
			{
				MoveUp();
				cursor.SetLeft(null);
			}
			else if (IsRightChild())
			{
				MoveUp();
				cursor.SetRight(null);
			}
			else
				root = prior = cursor = null;
	       	--size;
			return val;
		}

		/// <summary>
		/// Takes effect for traversals requested after the call; existing enumerators keep what
		/// they were built with.
		/// </summary>
		public void SetNode(Boolean isNode)
		{
			this.isNode = isNode;
		}

		/// <summary>
		/// The parameterless traversal overloads start at root; the node overloads enumerate only
		/// that node's subtree.
		/// </summary>
		public IEnumerator PreOrderTraversal()
		{
			return PreOrderTraversal(root);
		}

		public IEnumerator PreOrderTraversal(BinaryTreeNode node)
		{
			return BinaryTreeTraversal(node, TreeTraversal.PreOrder);
		}

		public IEnumerator InOrderTraversal()
		{
			return InOrderTraversal(root);
		}

		public IEnumerator InOrderTraversal(BinaryTreeNode node)
		{
			return BinaryTreeTraversal(node, TreeTraversal.InOrder);
		}

		public IEnumerator PostOrderTraversal()
		{
			return PostOrderTraversal(root);
		}

		public IEnumerator PostOrderTraversal(BinaryTreeNode node)
		{
			return BinaryTreeTraversal(node, TreeTraversal.PostOrder);
		}

		public IEnumerator ReversePreOrderTraversal()
		{
			return ReversePreOrderTraversal(root);
		}

		public IEnumerator ReversePreOrderTraversal(BinaryTreeNode node)
		{
			return BinaryTreeTraversal(node, TreeTraversal.ReversePreOrder);
		}

		public IEnumerator ReverseInOrderTraversal()
		{
			return ReverseInOrderTraversal(root);
		}

		public IEnumerator ReverseInOrderTraversal(BinaryTreeNode node)
		{
			return BinaryTreeTraversal(node, TreeTraversal.ReverseInOrder);
		}

		public IEnumerator ReversePostOrderTraversal()
		{
			return ReversePostOrderTraversal(root);
		}

		public IEnumerator ReversePostOrderTraversal(BinaryTreeNode node)
		{
			return BinaryTreeTraversal(node, TreeTraversal.ReversePostOrder);
		}

		/// <summary>
		/// Copies the tree's isNode setting into the new traversal before building, so both
		/// tree-level and traversal-level flags agree.
		/// </summary>
		private IEnumerator BinaryTreeTraversal(BinaryTreeNode node, int order)
		{
			TreeTraversal traversal = new TreeTraversal(node, order);
			traversal.SetNode(isNode);
			return traversal.GetEnumerator();
		}
	}
}
