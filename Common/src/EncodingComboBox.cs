/*
 * Drop-down list with two entries, UTF-8 at index 0 and Shift JIS at index 1, that converts the
 * selection to and from an Encoding. Getters and setters fold every value onto those two indices,
 * so UTF-8 is the fallback for anything else.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    public class EncodingComboBox : ComboBox
    {
        public const int Utf8Index = 0;
        public const int ShiftJisIndex = 1;

        public Encoding CurrentEncoding
        {
            get
            {
                // Index 1 gives code page 932; 0, -1 (nothing selected) or any other index gives
                // UTF-8 that writes a byte order mark.
                return SelectedIndex switch
                {
                    ShiftJisIndex => Encoding.GetEncoding(932), // Windows ShiftJIS
                    _ => new UTF8Encoding(true),                // UTF8(BOM)
                };
            }
            set
            {
                // Any encoding other than code page 932 selects index 0; a null value throws.
                SelectedIndex = value.Equals(Encoding.GetEncoding(932)) == true ? ShiftJisIndex : Utf8Index;
            }
        }

        public int CurrentEncodingIndex
        {
            get { return SelectedIndex == ShiftJisIndex ? ShiftJisIndex : Utf8Index; }
            // Example: assigning 5 or -1 selects index 0.
            set { SelectedIndex = ShiftJisIndex == value ? ShiftJisIndex : Utf8Index; }
        }

        public string Utf8Text
        {
            get { return Items[Utf8Index].ToString(); }
            // Replaces the entry's label in place; null becomes an empty label.
            set { Items[Utf8Index] = value ?? string.Empty; }
        }

        public string ShiftJisText
        {
            get { return Items[ShiftJisIndex].ToString(); }
            set { Items[ShiftJisIndex] = value ?? string.Empty; }
        }

        public EncodingComboBox()
        {
            this.InitializeComponent();

            // The labels must be added in this order so they land at Utf8Index and ShiftJisIndex.
            Items.Clear();
            Items.Add("文字コード：UTF-8");
            Items.Add("文字コード：ShiftJIS");

            SelectedIndex = Utf8Index;
        }

        public sealed override int SelectedIndex
        {
            get => base.SelectedIndex;
            set => base.SelectedIndex = value;
        }

        /// <summary>
        /// DropDownList blocks free typing, so the selection is always one of the two entries or
        /// -1.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            DropDownStyle = ComboBoxStyle.DropDownList;
            this.Font = new Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, (byte)128);
            this.Size = new System.Drawing.Size(121, 20);
            ResumeLayout(false);
        }
    }
}
