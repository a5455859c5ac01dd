namespace mnewproject
{
	/// <summary>
	/// The unit's globals: the new-project dialog; and the component name of a feature-tree node.
	/// </summary>
	public static class Unit
	{
		public static TNewProject NewProject;

		/// <summary>
		/// The node's path below the tree's root, its parts joined by "\" ("Default", or
		/// "Tools\Extras" for a feature inside another).
		/// </summary>
		public static string GetComponentNodePath(Borland.Vcl.ComCtrls.TTreeNode Node)
		{
			string Result = Node.Text;
			for (Borland.Vcl.ComCtrls.TTreeNode n = Node.Parent; n != null && n.Parent != null; n = n.Parent)
				Result = n.Text + "\\" + Result;
			return Result;
		}
	}
}
