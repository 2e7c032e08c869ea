/*
 * Shows one drug's details as a two-column table of captions and read-only values. The table has
 * an image row, single-line text boxes for names and codes, and multiline scrolling boxes for the
 * longer texts. The constructor builds the rows in display order through AddRow, and each call
 * grows the table by one row. SetData fills every field from the view model and replaces null
 * strings with empty ones. A null model clears all fields through Clear.
 */
using System.Drawing;
using System.Windows.Forms;
using Prescribe.DataMart.Models;

namespace Prescribe.DataMart.Controls
{
    /// <summary>
    /// データマートの薬情報を表示するView
    /// </summary>
    public class DictionaryDetailViewer : UserControl
    {
        private readonly TableLayoutPanel _layout = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            ColumnCount = 2,
            AutoScroll = true,
        };

        private readonly PictureBox _drugImage = new PictureBox
        {
            Dock = DockStyle.Fill,
            SizeMode = PictureBoxSizeMode.Zoom,
            Height = 120,
        };

        private readonly TextBox _drugName = CreateValueTextBox(false);
        private readonly TextBox _drugCommonName = CreateValueTextBox(false);
        private readonly TextBox _drugMaker = CreateValueTextBox(false);
        private readonly TextBox _yjCode = CreateValueTextBox(false);
        private readonly TextBox _generic = CreateValueTextBox(false);
        private readonly TextBox _drugSimpleEffects = CreateValueTextBox(true);
        private readonly TextBox _drugEffects = CreateValueTextBox(true);
        private readonly TextBox _drugEffectsExplanation = CreateValueTextBox(true);
        private readonly TextBox _drugAdverseReaction = CreateValueTextBox(true);
        private readonly TextBox _drugAttention = CreateValueTextBox(true);

        public DictionaryDetailViewer()
        {
            // The caption column is fixed at 110 pixels, and the value column takes the remaining
            // width.
            _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            AddRow("画像", _drugImage);
            AddRow("薬品名称", _drugName);
            AddRow("一般名称", _drugCommonName);
            AddRow("製造販売", _drugMaker);
            AddRow("YJコード", _yjCode);
            AddRow("先発・後発", _generic);
            AddRow("簡易薬効", _drugSimpleEffects);
            AddRow("効能・効果", _drugEffects);
            AddRow("薬効説明", _drugEffectsExplanation);
            AddRow("副作用", _drugAdverseReaction);
            AddRow("注意事項", _drugAttention);
            Controls.Add(_layout);
            BackColor = Color.White;
        }

        /// <summary>
        /// 薬情報を表示します。nullの場合は表示を消します。
        /// </summary>
        public void SetData(DrugInfoViewModel detail)
        {
            if (detail == null)
            {
                Clear();
                return;
            }

            // The image is assigned as given; a null image leaves the picture box empty.
            _drugImage.Image = detail.DrugImage;
            _drugName.Text = detail.DrugName ?? string.Empty;
            _drugCommonName.Text = detail.DrugCommonName ?? string.Empty;
            _drugMaker.Text = detail.DrugMaker ?? string.Empty;
            _yjCode.Text = detail.YjCode ?? string.Empty;
            // IsGeneric equal to 1 takes precedence over ExistGeneric. For example, IsGeneric 0
            // with ExistGeneric 1 shows the brand-name-with-generic label, and both 0 shows the
            // plain brand-name label.
            _generic.Text = detail.IsGeneric == 1 ? "後発品" : (detail.ExistGeneric == 1 ? "先発品(後発品あり)" : "先発品");
            _drugSimpleEffects.Text = detail.DrugSimpleEffects ?? string.Empty;
            _drugEffects.Text = detail.DrugEffects ?? string.Empty;
            _drugEffectsExplanation.Text = detail.DrugEffectsExplanation ?? string.Empty;
            _drugAdverseReaction.Text = detail.DrugAdverseReaction ?? string.Empty;
            _drugAttention.Text = detail.DrugAttention ?? string.Empty;
        }

        /// <summary>
        /// 表示を消します。
        /// </summary>
        public void Clear()
        {
            _drugImage.Image = null;
            // Clears the same ten text boxes that SetData fills, including the generic label.
            foreach (var t in new[] { _drugName, _drugCommonName, _drugMaker, _yjCode, _generic, _drugSimpleEffects, _drugEffects, _drugEffectsExplanation, _drugAdverseReaction, _drugAttention })
            {
                t.Text = string.Empty;
            }
        }

        /// <summary>
        /// Multiline boxes get 80 pixels and a vertical scroll bar, and single-line boxes get 22
        /// pixels; all are read-only with a white background to match the control.
        /// </summary>
        private static TextBox CreateValueTextBox(bool multiline) => new TextBox
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            Multiline = multiline,
            Height = multiline ? 80 : 22,
            ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None,
            BackColor = Color.White,
        };

        private void AddRow(string caption, Control value)
        {
            // RowCount++ yields the index of the new row before the count grows, so the first call
            // uses row 0 and the constructor's eleven calls leave RowCount at 11.
            var row = _layout.RowCount++;
            _layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _layout.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, row);
            _layout.Controls.Add(value, 1, row);
        }
    }
}
