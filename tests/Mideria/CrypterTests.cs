using Mideria.Cryptography;
using Xunit;

namespace Tests.Mideria
{
    public class CrypterTests
    {
        // 29 characters: the third is a product letter (F, U or B), the 26th an E; Crypter's CRC follows.
        const string Body = "ABF12345678901234567890CDEFGH";

        [Fact]
        public void SerialBuiltByItsRulesValidates()
        {
            string serial = Body + Crypter.CRC(Body);
            Assert.Equal(33, serial.Length);
            Assert.True(Crypter.Validate(serial));
            Assert.True(Crypter.Validate(serial.ToLower()));
        }

        [Fact]
        public void SerialBreakingARuleDoesNotValidate()
        {
            string serial = Body + Crypter.CRC(Body);
            Assert.False(Crypter.Validate(serial.Substring(1)));
            string crc = Crypter.CRC(Body);
            string wrongCrc = (crc[0] == '9' ? "0" : "9") + crc.Substring(1);
            Assert.False(Crypter.Validate(Body + wrongCrc));
            string noProductLetter = "ABX" + Body.Substring(3);
            Assert.False(Crypter.Validate(noProductLetter + Crypter.CRC(noProductLetter)));
            string noE = Body.Substring(0, 25) + "X" + Body.Substring(26);
            Assert.False(Crypter.Validate(noE + Crypter.CRC(noE)));
        }
    }
}
