using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Share;
using Velnelin.Common.Tools;

namespace DosingChecker.Management.Controls
{
    /// <summary>
    /// The layout the master and linkage pages of the management screen share: 再表示 and the page's
    /// filters at the top, its lists in the middle, its command buttons at the bottom. The page loads
    /// when shown; a failure is logged and shown as the mobile pages do.
    /// </summary>
    public abstract class ManagementPageControl : BaseUserControl, IManagementControl
    {
        protected readonly FlowLayoutPanel TopBar;
        protected readonly Panel Body;
        protected readonly FlowLayoutPanel CommandBar;

        public IContentProgress Progress { get; set; }

        public IFacilitySelector CurrentFacility { get; set; }

        public abstract ManagementKind Kind { get; }

        protected ManagementPageControl()
        {
            Body = new Panel { Name = "bodyPanel", Dock = DockStyle.Fill, Padding = new Padding(8) };
            CommandBar = new FlowLayoutPanel { Name = "commandPanel", Dock = DockStyle.Bottom, Height = 52, FlowDirection = FlowDirection.RightToLeft };
            TopBar = new FlowLayoutPanel { Name = "topPanel", Dock = DockStyle.Top, Height = 41, FlowDirection = FlowDirection.RightToLeft };
            Controls.Add(Body);
            Controls.Add(CommandBar);
            Controls.Add(TopBar);
            Size = new Size(951, 644);
            AddButton(TopBar, "ReFleshButton", "再表示", ucCommandButton.BackgroundColorType.Blue, LoadAsync, MessageResource.ViewReFleshFailed).Height = 33;
        }

        public Task ReFlesh() => RunAsync(LoadAsync, MessageResource.ViewReFleshFailed);

        /// <summary>Reads what the page shows from the server.</summary>
        protected abstract Task LoadAsync();

        /// <summary>Runs the action under the progress; an exception is logged and the message shown.</summary>
        protected async Task RunAsync(Func<Task> action, string failedMessage)
        {
            try
            {
                Progress?.VisibleProgress();
                await action();
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(failedMessage);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        /// <summary>
        /// True when the answer succeeded; a failed status was already shown by the repository, a
        /// refusal (IsSuccess false) is shown here.
        /// </summary>
        protected bool Succeeded<T>(WebService.Rest.Repository.BffRestResult<T> result) where T : WebService.Rest.Dto.SuccessFlagBaseRestOutDto
        {
            if (!result.IsSuccessfulStatusCode) return false;
            if (result.Result.IsSuccess) return true;
            ShowWarningDialog(result.Result.UserMessage);
            return false;
        }

        protected ucCommandButton AddButton(Control bar, string name, string text, ucCommandButton.BackgroundColorType color, Func<Task> action, string failedMessage)
        {
            var button = new ucCommandButton
            {
                Name = name,
                Text = text,
                BackgroundCustomImage = color,
                Font = new Font("メイリオ", 12F),
                Size = new Size(120, 42),
            };
            button.Click += async (sender, e) => await RunAsync(action, failedMessage);
            bar.Controls.Add(button);
            return button;
        }

        protected static Label AddLabel(Control bar, string text)
        {
            var label = new Label { Text = text, AutoSize = true, Font = new Font("MS UI Gothic", 12F), Margin = new Padding(10, 12, 0, 0) };
            bar.Controls.Add(label);
            return label;
        }

        protected static TextBox AddTextBox(Control bar, string name, int width)
        {
            var textBox = new TextBox { Name = name, Width = width, Font = new Font("MS UI Gothic", 14F), Margin = new Padding(3, 8, 3, 3) };
            bar.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>A read-only list bound to the properties named (property, header), text columns sharing the width; a header's "?" prefix makes a check column.</summary>
        protected static DataGridView AddGrid(Control parent, string name, DockStyle dock, params string[] propertyAndHeaders)
        {
            var grid = new DataGridView { Name = name, Dock = dock, AutoGenerateColumns = false, BackgroundColor = Color.White };
            DataGridViewHelper.SetDefault(grid);
            grid.DefaultCellStyle.Font = new Font("ＭＳ ゴシック", 12F);
            grid.RowTemplate.Height = DataGridViewHelper.DefaultRowHeight;
            for (var i = 0; i < propertyAndHeaders.Length; i += 2)
            {
                var header = propertyAndHeaders[i + 1];
                DataGridViewColumn column = header.StartsWith("?") ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.Name = propertyAndHeaders[i];
                column.DataPropertyName = propertyAndHeaders[i];
                column.HeaderText = header.TrimStart('?');
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = column is DataGridViewCheckBoxColumn ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill;
                column.Width = 90;
                grid.Columns.Add(column);
            }
            parent.Controls.Add(grid);
            return grid;
        }

        /// <summary>The bound item of the grid's current row; null when none is.</summary>
        protected static T Current<T>(DataGridView grid) where T : class => grid.CurrentRow?.DataBoundItem as T;

        /// <summary>Makes the first row whose bound item matches the current one, as after a reload.</summary>
        protected static void SelectRow<T>(DataGridView grid, Func<T, bool> match) where T : class
        {
            var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.DataBoundItem is T item && match(item));
            if (row != null) grid.CurrentCell = row.Cells[0];
        }
    }
}
