/*
 * Edits one medication entry: the constructor fills the YJ code, name, quantity and unit fields,
 * and the code and name are read-only, so they change only through the search dialog. Select
 * checks all four fields before closing with OK, and callers then read Selected, which parses the
 * quantity again. Close returns Cancel, and Load runs Init, logging and reporting any failure
 * instead of throwing.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using Common;

namespace Prescribe.JahisLite.View.Register.SubView
{
    public partial class JahisLiteMedicationInputDialog : BaseClass
    {
        protected override string ThisName { get { return "薬品情報編集"; } }

        /// <summary>
        /// The unit does not have to be one of the preset items, because the combo box keeps its
        /// default editable style and shows any text.
        /// </summary>
        public JahisLiteMedicationInputDialog(string yjCode,
                                              string medicationName,
                                              decimal quantity,
                                              string quantityUnit)
        {
            InitializeComponent();

            yjCodeTextBox.Text = yjCode;
            medicationNameTextBox.Text = medicationName;
            // Current culture writes the machine's decimal mark, the same culture that
            // decimal.Parse uses when the value is read back.
            dosageQuantityTextBox.Text = quantity.ToString( CultureInfo.CurrentCulture );
            quantityUnitComboBox.Text = quantityUnit;
        }

        public ( string YjCode,
                 string MedicationName,
                 decimal DosageQuantity,
                 string DosageUnit ) Selected
        {
            get
            {
                // This parses the trimmed quantity the same way InputValidate does, so reading it
                // after OK cannot fail. After Cancel, text that did not pass validation makes
                // decimal.Parse throw.
                return ( yjCodeTextBox.Text,
                         medicationNameTextBox.Text,
                         decimal.Parse( dosageQuantityTextBox.Text.Trim() ),
                         quantityUnitComboBox.Text );
            }
        }

        private void SearchDialogButton_Click( object sender, EventArgs e )
        {
            using ( var dialog = new MedicationSearchSelectDialog() )
            {
                if ( dialog.ShowDialog( this ) != DialogResult.OK )
                {
                    return;
                }

                // If the dialog returns OK but Selected is null, the current code and name are
                // left unchanged.
                if ( dialog.Selected == null )
                {
                    return;
                }

                var selected = dialog.Selected;

                yjCodeTextBox.Text = selected.YjCode;
                // Only the code and name are replaced; the quantity and unit the user typed stay
                // as they are.
                medicationNameTextBox.Text = selected.MedicaionName;

                // Moving forward in tab order from the button (index 10) reaches the quantity box
                // (index 20).
                var nextControl = GetNextControl( sender as Control, true );

                if ( nextControl == null )
                {
                    return;
                }

                nextControl.Focus();
            }
        }

        /// <summary>
        /// The checks run in field order and stop at the first failure, so only one message is
        /// shown. A quantity made only of spaces passes the empty check, then fails the parse after
        /// Trim and is reported as non-numeric.
        /// </summary>
        private bool InputValidate()
        {
            if ( String.IsNullOrEmpty( yjCodeTextBox.Text ) )
            {
                ShowErrorDialog( "YJコードが未選択です。" );
                return false;
            }

            if ( String.IsNullOrEmpty( medicationNameTextBox.Text ) )
            {
                ShowErrorDialog( "薬品名称が未選択です。" );
                return false;
            }

            if ( String.IsNullOrEmpty( dosageQuantityTextBox.Text ) )
            {
                ShowErrorDialog( "数量が未入力です。" );
                return false;
            }

            try
            {
                var quantity = decimal.Parse( dosageQuantityTextBox.Text.Trim() );
            }
            catch
            {
                ShowErrorDialog( "数量に数値以外の入力が含まれています。" );
                return false;
            }

            if ( String.IsNullOrEmpty( quantityUnitComboBox.Text ) )
            {
                ShowErrorDialog( "数量単位が未入力です。" );
                return false;
            }

            return true;
        }

        /// <summary>
        /// If validation fails, the dialog stays open so the user can correct the input.
        /// </summary>
        private void SelectButton_Click( object sender, EventArgs e )
        {
            if ( !InputValidate() )
            {
                return;
            }

            DialogResult = DialogResult.OK;

            Close();
        }

        private void CloseButton_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }

        private void JahisLiteMedicationInputDialog_Load( object sender, EventArgs e )
        {
            try
            {
                this.Init();
            }
            catch ( Exception ex )
            {
                // The null-conditional skips logging when log is null, but the message is still
                // shown and the form stays open.
                log?.WriteException( ex, MethodBase.GetCurrentMethod(), false );

                ShowErrorDialog( "薬品情報編集画面の初期化処理でエラーが発生しました。" );
            }
        }
    }
}
