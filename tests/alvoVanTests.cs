using Xunit;

namespace alvoVan
{
    // The stand-in keeps static state: these tests stay in one class, and each starts with Init.
    public class alvoVanTests
    {
        private readonly alvoVan board = new alvoVan();

        /// <summary>
        /// xUnit builds a new instance per test, so Init runs before each test and replaces the
        /// queue, dropping leftover reports.
        /// </summary>
        public alvoVanTests()
        {
            board.velranexUSBHID_Init(0x003F, 0x04D8, 64);
        }

        [Fact]
        public void StatusIsConnectedAfterInit()
        {
            Assert.True(board.velranexUSBHID_Status());
        }

        [Fact]
        public void ReportsWrittenAreReadBackInOrder()
        {
            byte[] first = new byte[64];
            byte[] second = new byte[64];
            // Distinct marked bytes make swapped reads fail.
            first[0] = 1;
            second[63] = 255;
            Assert.True(board.velranexUSBHID_Write(first));
            Assert.True(board.velranexUSBHID_Write(second));
            Assert.Equal(first, board.velranexUSBHID_Read(new byte[64]));
            Assert.Equal(second, board.velranexUSBHID_Read(new byte[64]));
        }

        [Fact]
        public void ReadWithNothingQueuedLeavesArrayUntouched()
        {
            byte[] inbound = new byte[64];
            inbound[5] = 7;
            // Snapshot taken before Read, since inbound itself could be overwritten.
            byte[] before = (byte[])inbound.Clone();
            Assert.Same(inbound, board.velranexUSBHID_Read(inbound));
            Assert.Equal(before, inbound);
        }
    }
}
