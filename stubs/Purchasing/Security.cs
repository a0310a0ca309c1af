// Stand-in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security). The real tangle
// classes are generated from the store account's keys; these hold none, so no receipt can be
// checked and the validator refuses every one.
using System;

namespace UnityEngine.Purchasing.Security
{
	public static class GooglePlayTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}

	public static class AppleTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}

	public interface IPurchaseReceipt { }

	public class IAPSecurityException : Exception
	{
		public IAPSecurityException(string message) : base(message)
		{
		}
	}

	public class CrossPlatformValidator
	{
		public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
		{
		}

		public IPurchaseReceipt[] Validate(string unityIAPReceipt)
		{
			if (string.IsNullOrEmpty(unityIAPReceipt))
			{
				throw new IAPSecurityException("No receipt to validate.");
			}
			throw new IAPSecurityException("Receipt cannot be validated: there is no store key to check its signature with.");
		}
	}
}
