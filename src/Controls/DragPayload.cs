/*
 * Groups a server tree node with its connection parameters, session handler, a Database3 object
 * and a label in public fields.
 */
using System.Windows.Forms;
using WinSQL.Logic;
namespace Controls
{
    internal class DragPayload
    {
        public ConnParamHolder ConnectionParams;
        public App.Connections.Database3 Watcher;
        public SessionHandler Handler;
        public TreeNode ServerNode;
        public string ConnectionLabel;
        public DragPayload()
        { }
    }
}
