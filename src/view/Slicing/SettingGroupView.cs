/*
 * Stacks one SettingRowView per row setting inside the group box, stores each row by name in the
 * caller's dictionary, and sizes the box to fit. OnLanguageChange reads the stored group setting,
 * so AddRows must run first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Belraren.Slicing;
using static Belraren.model.TransExtension;

namespace Belraren.view.Slicing
{
    public class SettingGroupView:GroupBox
    {
        public int BottomPosition { get; private set; }
        public string Key { get; set; }
        public string TabParent { get; set; }
        public UiGroupSetting _layoutSetting { get; private set; }
        public void AddRows(UiGroupSetting layoutSetting, Dictionary<string, SettingRowView> allSettingRows)
        {
            this._layoutSetting = layoutSetting;
            BottomPosition = 10;
            for (int i = 0; i < layoutSetting.RowSettings.Count; i++)
            {
                // TabParent is assigned only after the row constructor has laid the row out.
                SettingRowView rowView = new SettingRowView(layoutSetting.RowSettings[i],Controls, BottomPosition)
                {
                     TabParent=this.TabParent
                };
                allSettingRows[rowView.Name] = rowView;
                // A row's Height is the y of its bottom edge, so it becomes the next row's top; an
                // empty list leaves the box 20 high.
                BottomPosition = rowView.Height;
            }
            this.Height = BottomPosition + 10;
        }

        public void OnLanguageChange()
        {
            this.Text = _layoutSetting.Label.Translate();
        }
    }
}
