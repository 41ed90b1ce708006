/*
 * Checks that MainForm's chooser opens the form named in its combo box and hides itself: each case
 * shows a chooser, sets the text, clicks through Ui.Call and finds the chosen type's form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    public class DeviceChooserTests
    {
        [Theory]
        [InlineData("TCP232-110", typeof(TCP232_110))]
        [InlineData("ECAT-TTL", typeof(ECAT_TTL))]
        [InlineData("S7200_300_400_ETH", typeof(S7200_300_400_ETH))]
        public void ChooserOpensTheChosenDeviceForm(string device, Type form)
        {
            // Started with an argument (as `IxsaNor.exe devices`), MainForm shows its chooser instead of ReaderHF.
            var chooser = new MainForm();
            chooser.Show();
            Ui.Get<ComboBox>(chooser, "comboBox_Device").Text = device;
            Ui.Call(chooser, "Button_DeviceClick");

            // Single fails unless exactly one visible form of that type is open.
            Form opened = Application.OpenForms.Cast<Form>().Single(open => open.GetType() == form && open.Visible);
            Assert.False(chooser.Visible);
            Ui.Stop(opened);
            opened.Hide();
        }
    }
}
