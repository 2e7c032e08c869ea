/*
 * Fills a drop-down with facilities and reports the chosen one to subscribers through
 * FacilityChangeEvent. SetFacilitiesAllowAllSelect builds the entries: an optional overall "全て"
 * entry, then each area's facilities, each group optionally headed by an area-wide "全て" entry. It
 * selects the first entry without raising the event. After that, the event is raised when the user
 * changes the selection, when SelectFirst changes it, or when the refresh button is pressed. Every
 * entry wraps a ShortFacility, so the box shows the area and facility names while Current returns
 * the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velnelin.Fukuyakkun.DataModels.Master;

namespace DosingChecker.Controls
{
    /// <summary>
    /// 施設選択コントロール
    /// "全て"はエリアコード・施設コードとも-1、エリア内の"全て"は施設コードのみ-1で表す
    /// </summary>
    public partial class FacilitySelectorControl : UserControl
    {
        /// <summary>
        /// 施設選択変更イベント
        /// </summary>
        public event Action<ShortFacility> FacilityChangeEvent;

        public FacilitySelectorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BaseBackgroundColor
        {
            get => basePanel.BackColor;
            set => basePanel.BackColor = value;
        }

        /// <summary>
        /// 再表示ボタンの表示有無
        /// </summary>
        public bool VisibleReFleshButton
        {
            get => reFleshButton.Visible;
            set => reFleshButton.Visible = value;
        }

        /// <summary>
        /// 選択中の施設 (未選択はnull)
        /// </summary>
        public ShortFacility Current => (facilityComboBox.SelectedItem as FacilityItem)?.Facility;

        /// <summary>
        /// 選択肢の設定
        /// </summary>
        /// <param name="facilities">施設</param>
        /// <param name="isAllowAllSelect">"全て"を選択肢に加える</param>
        /// <param name="isAllowAreaAllSelect">エリアごとの"全て"を選択肢に加える</param>
        public void SetFacilitiesAllowAllSelect(IEnumerable<ShortFacility> facilities, bool isAllowAllSelect, bool isAllowAreaAllSelect)
        {
            var items = new List<FacilityItem>();
            // The input is enumerated once. A null sequence makes ToArray throw
            // ArgumentNullException before the list is touched.
            var list = facilities.ToArray();
            if (isAllowAllSelect)
            {
                items.Add(new FacilityItem(new ShortFacility(-1, "全て", -1, "全て")));
            }
            // GroupBy keeps areas in order of first appearance and keeps input order inside each
            // area. For input areas 2, 1, 2, the result is both area-2 facilities, then the area-1
            // facility.
            foreach (var area in list.GroupBy(x => x.AreaCode))
            {
                if (isAllowAreaAllSelect)
                {
                    // The area-wide entry takes its area name from the first facility in the group
                    // and uses facility code -1, so it displays as "<area name> 全て".
                    items.Add(new FacilityItem(new ShortFacility(area.Key, area.First().AreaName, -1, "全て")));
                }
                items.AddRange(area.Select(x => new FacilityItem(x)));
            }

            // The handler is detached so that clearing the items and selecting the first entry do
            // not raise FacilityChangeEvent. It must be reattached only after the selection, or
            // that selection would fire the event.
            facilityComboBox.SelectedIndexChanged -= FacilityComboBox_SelectedIndexChanged;
            facilityComboBox.Items.Clear();
            facilityComboBox.Items.AddRange(items.Cast<object>().ToArray());
            // The first choice is selected without raising the change event, so Current is set
            // as soon as the choices are.
            facilityComboBox.SelectedIndex = items.Count > 0 ? 0 : -1;
            facilityComboBox.SelectedIndexChanged += FacilityComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// 先頭の選択肢を選択する
        /// </summary>
        public void SelectFirst()
        {
            // This assignment goes through the attached handler, so subscribers are notified when
            // the index changes. An empty list is left unselected.
            if (facilityComboBox.Items.Count > 0)
            {
                facilityComboBox.SelectedIndex = 0;
            }
        }

        private void FacilityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var current = Current;
            // Current is null only when nothing is selected, so subscribers never receive null.
            if (current == null)
            {
                return;
            }
            FacilityChangeEvent?.Invoke(current);
        }

        private void ReFleshButton_Click(object sender, EventArgs e)
        {
            // The refresh button re-sends the current selection without changing it, which lets
            // subscribers reload the same facility.
            FacilityComboBox_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 選択肢
        /// </summary>
        private class FacilityItem
        {
            public FacilityItem(ShortFacility facility)
            {
                Facility = facility;
            }

            public ShortFacility Facility { get; }

            /// <summary>
            /// This text is what the combo box displays. The overall entry built with area name
            /// "全て" and facility name "全て" shows as "全て 全て".
            /// </summary>
            public override string ToString() => $"{Facility.AreaName} {Facility.FacilityName}";
        }
    }
}
