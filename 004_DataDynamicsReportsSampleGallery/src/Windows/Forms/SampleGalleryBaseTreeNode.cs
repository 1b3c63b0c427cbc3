using System.Windows.Forms;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	/// <summary>
	/// A node of the sample tree; Populate fills in its text and its child nodes.
	/// </summary>
	internal class SampleGalleryBaseTreeNode : TreeNode
	{
		public virtual void Populate()
		{
		}
	}
}
