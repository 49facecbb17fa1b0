/*
 * Builds a general tree on the binary tree base, using a node's left link for its first child and
 * its right chain for later siblings. cursorNode follows the base position through MoveNode and is
 * where the one-argument add methods attach values.
 */
using System;

namespace Solrizo.Common
{
	/// <summary>
	/// Summary description for Tree.
	/// </summary>
	public class Tree : BinaryTree
	{
		protected BinaryTreeNode cursorNode = null;
		public Tree()
		{
		}

		public void AddChild(object val)
		{
			if (root==null)
			{
				base.Insert(val);
				MoveNode(root);
			}
			else
			{
				if (cursorNode == null) MoveNode(root);
				AddChild(cursorNode, val);
			}
		}

		public void AddChild(BinaryTreeNode node, object val)
		{
			MoveNode(node);
			if (base.HasLeft())
			{
				base.MoveLeft();
				while(base.HasRight()) base.MoveRight();
				base.MoveRight();
				base.Insert(val);
			}
			else
			{
				base.MoveLeft();
				base.Insert(val);
			}
		}

		public void AddBrother(object val)
		{
			if (root==null)
			{
				base.Insert(val);
				MoveNode(root);
			}
			else
			{
				if (cursorNode == null) MoveNode(root);
				AddBrother(cursorNode, val);
			}
		}

		public void AddBrother(BinaryTreeNode node, object val)
		{
			MoveNode(node);
			System.Console.WriteLine("addbrother " + val + " on " + cursorNode.GetValue());
				
			while (base.HasRight()) base.MoveRight();
			base.MoveRight();
			
			base.Insert(val);
		}

		/// <summary>
		/// Hides the base MoveNode so cursorNode stays in step with the base position.
		/// </summary>
		public new void MoveNode(BinaryTreeNode node)
		{
			cursorNode = node;
			base.MoveNode(node);
		}
		public void MoveRoot()
		{
			MoveNode(root);
		}
	}
}
