// Stand-in for the System.DotNetBarcode namespace of the outside DotNetBarcode library, through
// which Common.QR names the version setting as QRVersions.ECClevel_M. The value is the
// DotNetBarcode.QRVersions member of the same name, so it can be set on BarcodeCreate.QRVersion.
namespace System.DotNetBarcode
{
    public static class QRVersions
    {
        public const global::DotNetBarcode.QRVersions ECClevel_M = global::DotNetBarcode.QRVersions.ECClevel_M;
    }
}
