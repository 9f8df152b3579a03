/*
 * Holds a license key, a serial number and a product info string given at construction and exposes
 * them read-only; Dispose releases nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObriRex.EntrySet.Common
{
	internal class EncryptedLicense : License
	{
		#region Members

		string _key;
		ushort _serialNo;
		string _productInfo;

		#endregion

		#region Constructor

		public EncryptedLicense(string key, ushort serialNo, string productInfo)
		{
			_key = key;
			_serialNo = serialNo;
			_productInfo = productInfo;
		}

		#endregion

		#region Properties

		public override string LicenseKey 
		{
			get {return _key;}
		}

		public string ProductInfo 
		{
			get {return _productInfo;}
		}

		public ushort SerialNo 
		{
			get {return _serialNo;}
		}

		internal bool FreeLicense 
		{
			get 
			{
				// True only when the product info ends with the character "5"; a null product info
				// makes this throw.
				return _productInfo.EndsWith("5");
			}
		}

		#endregion

		#region Methods

		public override void Dispose()
		{
		}

		#endregion
	}
}
