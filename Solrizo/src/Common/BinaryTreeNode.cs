/*
 * Stores a value with left, right and parent links. SetLeft and SetRight clear the old child's
 * parent link before linking the new one, so IsLeftChild and IsRightChild stay true only for the
 * node that is in that slot now.
 */
using System;

namespace Solrizo.Common
{
	/// <summary>
	/// BinaryTree 的节点：保存一个值、左右子节点和父节点。
	/// SetLeft/SetRight 同时维护子节点的父节点链接，传入 null 时断开原子节点。
	/// </summary>
	public class BinaryTreeNode
	{
		private object val;
		private BinaryTreeNode left;
		private BinaryTreeNode right;
		private BinaryTreeNode parent;

		public BinaryTreeNode(object val)
		{
			this.val = val;
		}

		public object GetValue()
		{
			return val;
		}

		public void SetValue(object val)
		{
			this.val = val;
		}

		public BinaryTreeNode GetLeft()
		{
			return left;
		}

		public BinaryTreeNode GetRight()
		{
			return right;
		}

		public BinaryTreeNode GetParent()
		{
			return parent;
		}

		public void SetLeft(BinaryTreeNode node)
		{
			if (left != null)
				left.parent = null;
			left = node;
			// The new node is not taken out of a tree it was already in: its former parent still
			// holds it, while its parent link now points here.
			if (node != null)
				node.parent = this;
		}

		public void SetRight(BinaryTreeNode node)
		{
			if (right != null)
				right.parent = null;
			right = node;
			if (node != null)
				node.parent = this;
		}

		public Boolean IsLeftChild()
		{
			return parent != null && parent.left == this;
		}

		public Boolean IsRightChild()
		{
			return parent != null && parent.right == this;
		}
	}
}
