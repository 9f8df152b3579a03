/*
 * Holds a license's key, serial number and product info string, given once through the constructor
 * and then exposed read-only. LicenseKey overrides the base property to return the stored key, and
 * Dispose has nothing to release.
 */
using System;

namespace ObriRex.ScheduleSet.Common
{
    internal class EncryptedLicense : System.ComponentModel.License
    {
        private string _key;
        private ushort _serialNo;
        private string _productInfo;

        public EncryptedLicense(string key, ushort serialNo, string productInfo)
        {
            _key = key;
            _serialNo = serialNo;
            _productInfo = productInfo;
        }

        public override string LicenseKey
        {
            get
            {
                return _key;
            }
        }

        public string ProductInfo
        {
            get
            {
                return _productInfo;
            }
        }

        public ushort SerialNo
        {
            get
            {
                return _serialNo;
            }
        }

        public override void Dispose()
        {
        }

        internal bool FreeLicense
        {
            get
            {
                // True only when the product info string's last character is "5".
                return _productInfo.EndsWith("5");
            }
        }
    }
}
