using Privevex.Noah.JournalModule.Business;
using Xunit;

namespace Privevex.Noah.JournalModule.Tests
{
    public class NoahActionTests
    {
        // Bytes 0 and 1 are the two fields' lengths; byte 2 selects where the first field starts.
        [Theory]
        [InlineData(new byte[] { 2, 3, 15, (byte)'1', (byte)'2', 0, (byte)'3', (byte)'4', (byte)'5' }, 12345)]
        [InlineData(new byte[] { 2, 3, 7, 0, (byte)'6', (byte)'7', 0, (byte)'8', (byte)'9', (byte)'0' }, 67890)]
        [InlineData(null, 0)]
        [InlineData(new byte[] { 1, 1, 15 }, 0)]
        [InlineData(new byte[] { 1, 1, 15, (byte)'A', 0, (byte)'B' }, 0)]
        public void ManufacturerIdIsDecodedFromThePrivateDataHeader(byte[] privateData, int expected)
        {
            NoahAction action = new NoahAction();
            action.PrivateData = privateData;

            Assert.Equal(expected, action.ManufacturerId);
        }
    }
}
