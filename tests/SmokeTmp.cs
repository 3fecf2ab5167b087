using System; using System.Windows.Forms; using Xunit;
namespace Tests { public class SmokeTmp { [Fact] public void FormShows() { Ui.Run(() => { var f = new Form(); f.Show(); Ui.Pump(); Assert.Equal(4, IntPtr.Size); f.Close(); }); } } }
