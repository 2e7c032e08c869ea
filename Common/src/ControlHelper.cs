/*
 * Static helpers shared by forms and user controls. A recursive walk collects every descendant
 * control, and a pass enables double buffering and applies the OEM base colors. There are also
 * small setters for grids, buttons and password boxes. BaseClass.Init and
 * BaseUserControl.Initialize both go through InitializeChildControls.
 */
using Common.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public static class ControlHelper
    {
        /// <summary>
        /// DataGridViewの既定の設定を行う
        /// </summary>
        public static void InitializeDefault(DataGridView g)
        {
            // 選択されたヘッダーの背景色を通常の時と同じ色に戻す
            g.ColumnHeadersDefaultCellStyle.SelectionBackColor = g.ColumnHeadersDefaultCellStyle.BackColor;
        }

        /// <summary>
        /// The dialogs' command buttons as their Designer lays them out: colour picture, icon, flat face and メイリオ.
        /// </summary>
        public static void SetupCommandButton(ucCommandButton button, string name, string text, ucCommandButton.BackgroundColorType color, ucCommandButton.IconType icon, Point location, Size size, EventHandler click)
        {
            button.BackgroundCustomImage = color;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.CustomIcon = icon;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("メイリオ", 11.25F);
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.Location = location;
            button.Name = name;
            button.Size = size;
            button.Text = text;
            // Uses +=, so calling this twice for the same button attaches the handler twice and
            // each click runs it twice.
            button.Click += click;
        }

        public static void InitializeChildControls(Control parentControl)
        {
            // ダブルバッファリング / 点滅対策
            EnableDoubleBuffering(parentControl);

            // 標準デフォルトカラー
            parentControl.BackColor = OemProfile.BackBaseColor;

            // The list is collected once, before the loops, so controls added later are not
            // covered.
            var childControls = ControlHelper.GetAllControls(parentControl);

            // ダブルバッファリング / 点滅対策
            childControls.ForEach(EnableDoubleBuffering);

            // Only DataGridView backgrounds and TabPage back colors are set. Other children keep
            // their own BackColor, which in WinForms follows the parent's unless it is set
            // explicitly.
            foreach (var childControl in childControls)
            {
                switch (childControl)
                {
                    case DataGridView dGrid:
                        dGrid.BackgroundColor = OemProfile.BackBaseColor;
                        break;

                    default:
                        if (!(childControl is TabPage))
                        {
                            break;
                        }
                        childControl.BackColor = OemProfile.BackBaseColor;
                        break;
                }
            }
        }

        /// <summary>
        /// 指定した親Control配下の全ての子孫Controlを返す
        /// </summary>
        /// <param name="top">親Control</param>
        /// <returns>全ての子孫Control</returns>
        public static List<Control> GetAllControls(Control top)
        {
            var controls = new List<Control>();
            foreach (Control c in top.Controls)
            {
                controls.Add(c);
                // Depth-first: each control is followed by all of its descendants before its next
                // sibling, and the top control itself is not included.
                controls.AddRange(GetAllControls(c));
            }
            return controls;
        }

        /// <summary>ダブルバッファリングを有効にする</summary>
        public static void EnableDoubleBuffering(Control control)
        {
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // using NonPublic, Instance and SetProperty.
            control.GetType().InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
                null, control, new object[] { true });
        }

        /// <summary>パスワードの文字隠蔽を設定する</summary>
        public static void SetPasswordChar(System.Windows.Forms.TextBox textBox, bool isRaw)
        {
            // '\0' turns masking off so the text shows as typed.
            textBox.PasswordChar = isRaw ? '\0' : '●';
        }
    }
}
