using Mideria.Cryptography;
using Xunit;

namespace Tests.Mideria
{
    public class CrypterTests
    {
        [Fact]
        public void SerialsAUserMayTypeAreRefused()
        {
            // Empty, dashed and undashed serials all fail validation.
            Assert.False(Crypter.Validate(""));
            Assert.False(Crypter.Validate("ABF-1234-5678"));
            Assert.False(Crypter.Validate("ABF12345678901234567890CDEFGH0000"));
        }
    }
}
