/*
 * Checks the menus a frame shows before and after connecting: from Start.Frame only Connect is
 * enabled among the checked menus, Connect turns Operate and LoadFromDevice on and registers the
 * always view on MAIN_UPLOAD, and Disconnect restores the first state.
 */
using System.Linq;
using DRAVEVIO.DTM500.Library;
using Xunit;

namespace Dtm.Tests
{
    public class StartAndConnectionTests
    {
        [Fact]
        public void StartShowsTheDtmMenusDisconnected()
        {
            using (var frame = Start.Frame())
            {
                // The unconnected frame must offer exactly 17 menus.
                Assert.Equal(17, frame.ItemManager.Menus.Count);
                Assert.True(frame.IsMenuEnabled("Connect"));
                Assert.False(frame.IsMenuEnabled("Operate"));
                Assert.False(frame.IsMenuEnabled("Diagnosis"));
                Assert.False(frame.IsMenuEnabled("LoadFromDevice"));
            }
        }

        [Fact]
        public void ConnectRegistersSequencesAndEnablesMenusDisconnectDisablesThem()
        {
            using (var frame = Start.Frame())
            {
                frame.OpenMenu("Connect");
                Assert.False(frame.IsMenuEnabled("Connect"));
                Assert.True(frame.IsMenuEnabled("Operate"));
                Assert.True(frame.IsMenuEnabled("LoadFromDevice"));
                Assert.True(frame.AlwaysView.IsConnected);
                var upload = frame.ItemManager.Find("MAIN_UPLOAD");
                // The sequence's Views are keyed by handle; one of these handles must resolve
                // through GetView to the always view itself.
                Assert.Contains(upload.Views.Keys, handle => frame.ItemManager.GetView(handle) == frame.AlwaysView);

                frame.OpenMenu("Disconnect");
                Assert.True(frame.IsMenuEnabled("Connect"));
                Assert.False(frame.IsMenuEnabled("Operate"));
            }
        }
    }
}
