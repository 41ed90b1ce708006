using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    public class DeviceChooserTests
    {
        [Fact]
        public void ChooserOpensTheChosenDeviceForm()
        {
            // Started with an argument (as `IxsaNor.exe devices`), MainForm shows its chooser instead of ReaderHF.
            var chooser = new MainForm();
            chooser.Show();
            Ui.Get<ComboBox>(chooser, "comboBox_Device").Text = "TCP232-110";
            Ui.Call(chooser, "Button_DeviceClick");

            Form opened = Application.OpenForms.OfType<TCP232_110>().Single();
            Assert.True(opened.Visible);
            Assert.False(chooser.Visible);
            opened.Hide();
        }
    }
}
