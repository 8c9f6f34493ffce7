using LADataEditor;
using Xunit;

namespace LADataEditor.Tests
{
    public class PackingTests
    {
        [Fact]
        public void ConverterPacksNibblesAndWords()
        {
            var bytes = new byte[3];
            Converter.SetHighOrder(0xA, bytes, 0);
            Converter.SetLowOrder(0x3, bytes, 0);
            Converter.SetWord(0x1234, bytes, 1);
            Assert.Equal(0xA3, bytes[0]);
            Assert.Equal(0xA, Converter.GetInt_HighOrder(bytes, 0));
            Assert.Equal(0x3, Converter.GetInt_LowOrder(bytes, 0));
            Assert.Equal(0x1234u, Converter.GetWord(bytes, 1));
        }
    }
}
