/*
 * Holds QR text with its page and split id. IsEmpty compares all three with the Empty instance's
 * defaults: page 0 and empty strings.
 */
namespace Velnelin.Jahis.Parser.Std.Records
{
    public class JahisQr
    {
        public int Page { get; set; }

        public static readonly JahisQr Empty = new JahisQr();

        public bool IsEmpty()
        {
            return Qr == Empty.Qr && Page == Empty.Page && SplitId == Empty.SplitId;
        }

        public string Qr { get; set; } = string.Empty;
        public string SplitId { get; set; } = string.Empty;
    }
}
