/*
 * Checks that after a left click on the tree's first node, an edit in the grid is parsed into that
 * node's GwStruct as a timeout value.
 */
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    public class TcpCanopenNodeKindTests
    {
        [Fact]
        public void ClickedNodeKindDecidesHowGridEditsAreParsed()
        {
            Ui.WithForm(() => new TCP_CANOPEN(), form =>
            {
                TreeView tree = Ui.Get<TreeView>(form, "treeView_Slave");
                DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView_Master");
                TreeNode gateway = tree.Nodes[0];
                // The click point lies 2 px inside the node's bounds so it falls on the gateway
                // node.
                Ui.Call(form, "TreeView_SlaveMouseUp", tree, new MouseEventArgs(MouseButtons.Left, 1, gateway.Bounds.X + 2, gateway.Bounds.Y + 2, 0));

                grid.Rows[0].Cells[1].Value = "1234";

                Assert.Equal(1234, ((TCP_CANOPEN.GwStruct)gateway.Tag).tcpTimoMs);
            });
        }
    }
}
