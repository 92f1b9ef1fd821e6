using Dialogs2;

namespace Controls
{
    /// <summary>
    /// 带数据的树节点.
    /// </summary>
    public class DataTreeNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// 节点关联的数据.
        /// </summary>
        public NodeData Payload { get; set; }

        /// <summary>
        /// 节点的附加标记.
        /// </summary>
        public System.String[] Tags { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeNode"/> class.
        /// </summary>
        public DataTreeNode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeNode"/> class with a text.
        /// </summary>
        public DataTreeNode(System.String text)
            : base(text)
        {
        }
    }
}
