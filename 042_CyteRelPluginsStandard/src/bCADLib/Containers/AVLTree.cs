using System;
namespace bCADLib.Containers
{
	/// <summary>Represents a container for unique objects, implemented on an AVL tree</summary>
	/// 
	public class AVLTree
	{
		/// <summary>
		/// Fixed depth of the iterator's node stack; an AVL tree of any realistic size stays far
		/// shallower than 64 levels.
		/// </summary>
		private const int StackLength = 64;
		private AVLTree.Node m_head;
		private int m_itemsNumber;
		private int m_iteratorsNumber;
		
		/// <summary>Contructs an empty container </summary>
		public AVLTree()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			// Sentinel head node: the real root hangs off m_head.m_r, so a rotation at the root
			// can relink it like any other child.
			m_head = new AVLTree.Node();
		}
		
		/// <summary>Returns the number of objects stored in container </summary>
		/// <returns>the number of objects stored in container</returns>
		public virtual int GetItemsNumber()
		{
			return m_itemsNumber;
		}
		private void  GetIterator()
		{
			m_iteratorsNumber++;
		}
		internal virtual void  FreeIterator()
		{
			m_iteratorsNumber--;
		}
		
		/// <summary>Search the object in container equal to given.
		/// </summary>
		/// <remarks>If there is no such an object,
		/// the given one is added to container and is returned. The given object
		/// must support Comparable interface</remarks>
		/// <param name="obj">an object to search.</param>
		/// <returns>found object or added one</returns>
		public virtual System.Object Add(Comparable obj)
		{
			// Adding while an iterator exists would invalidate its saved stack, so insertion is
			// refused until every iterator is freed.
			if (m_iteratorsNumber != 0)
			{
				throw new System.ApplicationException();
			}
			
			// Counted before the search; the duplicate branch takes it back, so the count changes
			// only when a node is really added.
			m_itemsNumber++;
			AVLTree.Node fathRotateNode = m_head;
			AVLTree.Node currRotateNode;
			AVLTree.Node currNode;
			currRotateNode = currNode = m_head.m_r;
			AVLTree.Node newNode;
			if (currNode == null)
			{
				m_head.m_r = newNode = new AVLTree.Node();
				/*
				* We are inserting into an empty tree.
				* this is rather trivial, so let's get it out of
				* the way right away
				*/
				newNode.m_obj = obj;
				/* Ok, now fix up the return value and we're done.  Note
				* that fathRotateNode is already set to m_head, so we need
				* do nothing else.
				*/
				return obj;
			}
			int cmp;
			while (true)
			{
				
				// Compare is called on the new object against stored ones; a negative result sends
				// it left, so smaller items end up on the left.
				cmp = obj.Compare(currNode.m_obj);
				if (cmp == 0)
				{
					/*
					* The data is already in the tree.  Therefore we are
					* "re-inserting" and don't need to do any rebalancing.
					* All we do is return the duplicate datum.
					*/
					m_itemsNumber--;
					// The stored instance is returned, not the argument, so callers can use Add as
					// find-or-insert and keep one shared object per key.
					return currNode.m_obj;
				}
				else if (cmp < 0)
				{
					// insert into left branch
					newNode = currNode.m_l;
					if (newNode == null)
					{
						// insert location;
						currNode.m_l = newNode = new AVLTree.Node();
						break;
					}
				}
				else
				{
					// insert into right branch
					newNode = currNode.m_r;
					if (newNode == null)
					{
						// insert location;
						currNode.m_r = newNode = new AVLTree.Node();
						break;
					}
				}
				// Remembers the deepest unbalanced node on the path and its parent; only that node
				// can need a rotation, and nodes below it are all balanced.
				if (newNode.m_b != 0)
				{
					fathRotateNode = currNode;
					currRotateNode = newNode;
				}
				currNode = newNode;
			}
			
			newNode.m_obj = obj;
			newNode.m_l = null;
			newNode.m_r = null;
			newNode.m_b = 0;
			
			/*
			* Now starting at the node on which we need to rebalance (pointed
			* to by currRotateNode), correct the balance factors all the way
			* down to the node we inserted.
			*/
			
			currNode = (obj.Compare(currRotateNode.m_obj) < 0) ? currRotateNode.m_l : currRotateNode.m_r;
			// saveNode is the child of the rotation node on the insert side; its balance after the
			// fix-up loop picks single or double rotation.
			AVLTree.Node saveNode = currNode;
			int cmpVal;
			// Every node strictly between the rotation node and the new leaf was balanced, so each
			// one now leans toward the inserted side.
			while (currNode != newNode)
			{
				cmpVal = obj.Compare(currNode.m_obj);
				if (cmpVal < 0)
				{
					/* Since currNode->data comes BEFORE data in sort order,
					* we must rebalance in a negative direction
					*/
					currNode.m_b = - 1;
					currNode = currNode.m_l;
				}
				else if (cmpVal > 0)
				{
					/* Since currNode->data comes AFTER data in sort order,
					* we must rebalance in a positive direction
					*/
					currNode.m_b = + 1;
					currNode = currNode.m_r;
				}
				else if (currNode != newNode)
				{
					throw new System.ApplicationException();
				}
			}
			
			/*
			* Time to rebalance ... we have safely entered the data into the tree,
			* and all we have to do now is rebalance.  We can note that, at this point
			* currNode now equals newNode, so we don't need to do any more pointer chasing
			* in case we need to do a double rotation.
			*/
			if (obj.Compare(currRotateNode.m_obj) < 0)
			{
				/* we need to rebalance in the negative direction */
				if (currRotateNode.m_b == 0)
				{
					/* the tree has increased in depth to the left */
					currRotateNode.m_b = - 1;
					return obj;
				}
				else if (currRotateNode.m_b == 1)
				{
					/* the tree is now balanced */
					currRotateNode.m_b = 0;
					return obj;
				}
				else if (currRotateNode.m_b != - 1)
				{
					throw new System.ApplicationException();
				}
				
				/* At this point we know the previous balance of ppNode->p
				* was -1, and we've just added another node to the left of
				* that node.  Time to do a rebalance.
				*/
				if (saveNode.m_b == - 1)
				{
					/* A571:            A.-1            C.0 */
					/* A571:           "/ \"                / \ */
					/* A571:          C.-1 [2]		==>   [0]  A.0 */
					/* A571:          / \                    / \ */
					/* A571:         /   \                  /   \ */
					/* A571:        B.  [0]               [1]  [2] */
					/* A571:       / \ */
					/* A571:     [0] [1] */
					
					newNode = saveNode;
					currRotateNode.m_l = saveNode.m_r;
					saveNode.m_r = currRotateNode;
					
					currRotateNode.m_b = 0;
					saveNode.m_b = 0;
				}
				else
				{
					/* subcase B: -- C.+1 */
					/* A572:                 A.-1          E.0 */
					/* A572:                "/ \"           / \ */
					/* A572:               C.+1 [2]        C.o B.o */
					/* A572:              / \        ==>   / \ / \ */
					/* A572:             / [C]            [0][A][D][2] */
					/* A572:            B.0 */
					/* A572:           / \ */
					/* A572:         [0] E. */
					/* A572:            / \ */
					/* A572:           [A][D] */
					
					if (saveNode.m_b != 1)
					{
						throw new System.ApplicationException();
					}
					// Left-right case: the grandchild becomes the subtree root, and its old
					// balance decides which side ends up one level short.
					newNode = saveNode.m_r;
					saveNode.m_r = newNode.m_l;
					newNode.m_l = saveNode;
					currRotateNode.m_l = newNode.m_r;
					newNode.m_r = currRotateNode;
					
					if (newNode.m_b == - 1)
					{
						currRotateNode.m_b = 1;
						saveNode.m_b = 0;
					}
					else if (newNode.m_b == 0)
					{
						currRotateNode.m_b = saveNode.m_b = 0;
					}
					else
					{
						currRotateNode.m_b = 0;
						saveNode.m_b = - 1;
					}
					
					newNode.m_b = 0;
				}
			}
			/*subcase A, the other way*/
			else
			{
				if (currRotateNode.m_b == 0)
				{
					currRotateNode.m_b = 1;
					return obj;
				}
				else if (currRotateNode.m_b == - 1)
				{
					currRotateNode.m_b = 0;
					return obj;
				}
				else if (currRotateNode.m_b != 1)
				{
					throw new System.ApplicationException();
				}
				// now rebalance in the positive direction */
				if (saveNode.m_b == 1)
				{
					// now we insert into the right subtree */
					// subcase A: ++ C.+1 */
					
					newNode = saveNode;
					currRotateNode.m_r = saveNode.m_l;
					saveNode.m_l = currRotateNode;
					
					currRotateNode.m_b = 0;
					saveNode.m_b = 0;
				}
				else
				{
					// subcase B: -- C.-1 */
					if (saveNode.m_b != - 1)
					{
						throw new System.ApplicationException();
					}
					
					// Right-left case, the mirror of the left-right double rotation.
					newNode = saveNode.m_l;
					saveNode.m_l = newNode.m_r;
					newNode.m_r = saveNode;
					currRotateNode.m_r = newNode.m_l;
					newNode.m_l = currRotateNode;
					
					if (newNode.m_b == 1)
					{
						currRotateNode.m_b = - 1;
						saveNode.m_b = 0;
					}
					else if (newNode.m_b == 0)
					{
						currRotateNode.m_b = saveNode.m_b = 0;
					}
					else
					{
						currRotateNode.m_b = 0;
						saveNode.m_b = 1;
					}
					newNode.m_b = 0;
				}
			}
			
			/* Setting this to newNode means that we may have changed
			* the root of the tree.
			*/
			if (currRotateNode == fathRotateNode.m_r)
			{
				fathRotateNode.m_r = newNode;
			}
			else
			{
				fathRotateNode.m_l = newNode;
			}
			/* Lastly, we have the return value of the inserted node */
			return obj;
		}
		
		/// <summary>
		/// Search the object in container equal to given. Returns the object found.
		/// </summary>
		/// <param name="obj">object to search</param>
		/// <returns>found object or null</returns>
		public virtual System.Object Find(Comparable obj)
		{
			AVLTree.Node node = m_head.m_r;
			
			while (node != null)
			{
				int cmpVal = obj.Compare(node.m_obj);
				
				if (cmpVal < 0)
				{
					node = node.m_l;
				}
				else if (cmpVal > 0)
				{
					node = node.m_r;
				}
				else
				{
					break;
				}
			}
			// Returns the stored instance equal to obj, or null when nothing matches; an empty
			// tree also gives null.
			return node == null?null:node.m_obj;
		}
		private class Node
		{
			internal AVLTree.Node m_l, m_r;
			internal int m_b;
			internal System.Object m_obj;
			public Node()
			{
			}
		}
		
		/// <summary>
		/// Represents an iterator over the container
		/// </summary>
		public class Iterator
		{
			private void  InitBlock(AVLTree enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public AVLTree Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private AVLTree.Node[] m_stack = null;
			private AVLTree.Node m_curr;
			private AVLTree.Node m_head;
			private int m_ind;
			
			private AVLTree enclosingInstance;
			
			/// <summary>
			/// Contructs an iterator. Allways contruct this object in
			/// container.
			/// </summary>
			public Iterator(AVLTree enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_head = Enclosing_Instance.m_head;
				m_stack = new AVLTree.Node[StackLength];
				Rewind();
				// Each constructed iterator must be paired with one Free call, or Add keeps
				// throwing.
				Enclosing_Instance.GetIterator();
			}
			
			/// <summary>
			/// Disable iterator. Allways use this function when iterator not usefull.
			/// </summary>
			public virtual void  Free()
			{
				// A second Free throws, so the container's iterator count cannot be decremented
				// twice.
				if (m_head == null)
				{
					
					throw new System.ApplicationException();
				}
				
				m_stack = null;
				m_curr = m_head = null;
				Enclosing_Instance.FreeIterator();
			}
			
			private void  Rewind()
			{
				// Starting from the head makes the first GetNext step to m_head.m_r, the root, and
				// descend to the smallest item.
				m_curr = m_head;
				m_ind = 0;
			}
			
			/// <summary>
			/// Returns the first object in container
			/// </summary>
			public virtual System.Object GetFirst()
			{
				Rewind();
				return GetNext();
			}
			
			/// <summary>
			/// Returns the object in container next after the last object returned
			/// in previous GetFirst()/GetNext() call.
			/// </summary>
			public virtual System.Object GetNext()
			{
				
				if (m_curr == null)
				{
					return null;
				}
				// In-order step: go to the right subtree and push its whole left spine; the top of
				// the stack is the next item in order.
				m_curr = m_curr.m_r;
				while (m_curr != null)
				{
					AVLTree.Node[] stack = m_stack;
					int index;
					m_ind = (index = m_ind) + 1;
					stack[index] = m_curr;
					m_curr = m_curr.m_l;
				}
				// An empty stack leaves m_curr null, so null marks the end of iteration.
				if (m_ind != 0)
				{
					m_curr = m_stack[m_ind = m_ind - 1];
				}
				return m_curr == null?null:m_curr.m_obj;
			}
		}
	}
}
