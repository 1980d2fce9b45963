/*
 * Builds one setting row directly into a parent's control collection: a caption, an input control
 * chosen by setting type, and a unit label. User edits are reported through ValueChanged. The
 * startSetValue flag is raised while the row is built, while ReadMemoryData2Ui loads
 * PrusaSlicingSettings values and while combo items are retranslated, so programmatic changes are
 * not reported. RowExtension provides the combo lookup, selection and translation helpers, plus
 * setters that raise a caller's flag around the change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belraren.model;
using Belraren.Slicing;
using Belraren.view.utils;
using static Belraren.model.Trans;
using static Belraren.view.Slicing.RowExtension;
using static Belraren.model.TransExtension;


namespace Belraren.view.Slicing
{
    public class SettingRowView
    {
        /// <summary>
        /// Holds the y of the row's bottom edge after layout rather than the row's own height.
        /// </summary>
        public int Height { get; private set; }
        public string Name => this.RowSetting?.Name;
        public string TabParent { get; set; }
        public UiRowSetting RowSetting { get; set; }
        public Control ValueControl { get; private set; }
        public Label Label { get; private set; }
        public bool IsMultiLine { get; set; }
        /// <summary>
        /// Receives the row and the new value: the option key for a combo box, a bool for a check
        /// box, or the text for a text box.
        /// </summary>
        public Action<SettingRowView, object> ValueChanged;

        #region variable for layout
        int rowspace = 5;
        int labelHeight = 15;
        int textboxHeight = 26;
        /// <summary>
        /// With 230, the value control starts at x 250 and the unit label at 410, leaving 10 pixels
        /// after the 150-wide value control.
        /// </summary>
        public int MaxLabelLength { get; set; } = 230;
        #endregion

        /// <summary>
        /// While true, ValueChange drops control events.
        /// </summary>
        bool startSetValue = false;
        public SettingRowView(UiRowSetting rowSetting, Control.ControlCollection parent, int y)
        {
            this.RowSetting = rowSetting;

            AddSettingRow(parent, y);
        }


        public void AddSettingRow(Control.ControlCollection parent, int y)
        {
            startSetValue = true;
            y += rowspace;
            this.Label = new Label()
            {
                AutoSize = true,
                Location = new Point(10, y + 2),
                Name = "label-" + RowSetting.Name,
                Size = new Size(MaxLabelLength, this.labelHeight),
                Text = RowSetting.Label,
            };

            parent.Add(Label);
            // Enum gets a drop-down list and bool a check box; every other type, including int,
            // float and %, gets a text box.
            switch (RowSetting.Type)
            {
                case "enum":
                    ValueControl = AddCombobox(y);
                    break;
                case "bool":
                    ValueControl = AddCheckbox(y);
                    break;
                default:
                    ValueControl = AddTextBox(y);
                    break;
            }

            parent.Add(ValueControl);

            Label label_end = new Label()
            {
                AutoSize = true,
                Location = new Point(MaxLabelLength + 180, y + 2),
                Name = "label-unit-" + RowSetting.Name,
                Size = new Size(30, this.labelHeight),
                Text = RowSetting.Unit,
            };
            parent.Add(label_end);

            // Example: a row started at y 10 moves to 15 after spacing; if the taller of label and
            // control is 26, Height becomes 41.
            y += System.Math.Max(Label.Height, ValueControl.Height);

            this.Height = y;
            startSetValue = false;
        }


        private Control AddTextBox(int y)
        {
            TextBoxW textBox = new TextBoxW
            {
                Location = new Point(MaxLabelLength + 20, y),
                Name = "textBox-" + RowSetting.Name,
                Size = new Size(150, this.textboxHeight),
                Text = RowSetting.GetStrDefaultValue()
            };
            textBox.TextChanged += (s, e) => ValueChange(textBox.Text);
            // Int and float rows must hold text that float.TryParse accepts when focus leaves;
            // otherwise the last accepted text comes back, and accepted text becomes the new
            // fallback.
            textBox.LostFocus += (s, e) =>
            {
                if (RowSetting.Type == "float" || RowSetting.Type == "int")
                {
                    if (!float.TryParse(textBox.Text, out float f))
                    {
                        // The restored text is reported as a change, so the setting goes back to
                        // it too.
                        textBox.Text = textBox.LastText;
                        return;
                    }
                }
                textBox.LastText = textBox.Text;
            };
            return textBox;
        }

        private Control AddCombobox(int y)
        {
            var com = new ComboBox()
            {
                Name = "comboBox-" + RowSetting.Name,
                Size = new Size(150, this.textboxHeight),
                Location = new Point(MaxLabelLength + 20, y),
                DropDownStyle = ComboBoxStyle.DropDownList,
            };
            RowSetting.Options.Property(RowSetting.GetStrDefaultValue());
            foreach (var pair in RowSetting.Options)
            {
                // ShowText is overwritten on translation, SourceText keeps the text it is
                // translated from, and RealValue is the key reported on selection.
                com.Items.Add(new SettingOption()
                {
                    RealValue = pair.Key,
                    ShowText = (string)pair.Value,
                    SourceText=(string)pair.Value,
                });
            }
            com.SelectedIndexChanged += (s, e) =>
            {
                var opt = com.SelectedItem as SettingOption;
                ValueChange(opt.RealValue);
            };

            com.ValueMember = "ShowText";
            return com;

        }

        private Control AddCheckbox(int y)
        {
            var box = new CheckBox
            {
                Location = new Point(MaxLabelLength + 20, y),
                Name = "checkBox-" + RowSetting.Name,
                Size = new Size(50, 16),
                Checked = RowSetting.GetBoolDefaultValue(),
            };
            box.CheckedChanged += (s, e) => ValueChange(box.Checked);

            return box;

        }

        void ValueChange(object value)
        {
            if (!startSetValue)
            {
                ValueChanged?.Invoke(this, value);
            }
        }

        public void ReadMemoryData2Ui(PrusaSlicingSettings prusaSlicingSettings)
        {
            // The flag is held for the whole switch so loaded values are not reported as edits.
            startSetValue = true;
            switch (RowSetting.Type)
            {
                case "enum":
                    (ValueControl as ComboBox).SetSelectedItem(prusaSlicingSettings.GetString(RowSetting.Name));
                    break;
                case "bool":
                    (ValueControl as CheckBox).Checked = prusaSlicingSettings.GetBool(RowSetting.Name);
                    break;
                case "%":
                    var percent = (ValueControl as TextBoxW);
                    // Setting LastText too makes a later invalid entry revert to the loaded value.
                    percent.LastText = percent.Text = prusaSlicingSettings.GetPercentStr(RowSetting.Name);
                    break;
                default:
                    var tb = (ValueControl as TextBoxW);
                    tb.LastText = tb.Text = prusaSlicingSettings.GetString(RowSetting.Name);
                    break;
            }
            startSetValue = false;
        }

        public void OnLanguageChanged()
        {
            this.Label.Text = this.RowSetting.Label?.Translate();
            // Items are retranslated with Trans.T, and the flag is passed by reference so the
            // reselection inside is not reported.
            if (ValueControl as ComboBox != null)
            {
                (ValueControl as ComboBox).TranslateItemText(T, ref startSetValue);
            }
        }
    }

    public static class RowExtension
    {
        /// <summary>
        /// Returns the last matching item of type T, because the loop keeps overwriting; with no
        /// match or a null func it returns default(T).
        /// </summary>
        public static T GetItem<T>(this ComboBox combo, Func<T, bool> func)
        {
            var tar = default(T);
            if (func != null)
            {
                foreach (var item in combo.Items)
                {
                    if (item is T)
                    {
                        var toOpt = (T)item;
                        if (func.Invoke(toOpt))
                        {
                            tar = toOpt;
                        }
                    }
                }
            }

            return tar;
        }
        /// <summary>
        /// The caller's flag is raised around the selection and always ends false, even if it was
        /// true before.
        /// </summary>
        public static void SetSelectedItem(this ComboBox com, string currentKey, ref bool startSetValue)
        {
            startSetValue = true;
            com.SetSelectedItem(currentKey);
            startSetValue = false;
        }
        /// <summary>
        /// Selects the option whose RealValue equals currentKey; a null combo, no match or a null
        /// ShowText leaves the selection as it was.
        /// </summary>
        public static void SetSelectedItem(this ComboBox com, string currentKey)
        {
            if (com == null)
                return;
            var one = com.GetItem<SettingOption>((opt) => opt.RealValue == currentKey);
            if (one != null && one.ShowText != null)
            {
                com.SelectedItem = one;
            }
        }
        public static void TranslateItemText(this ComboBox com, Func<string, string> translate, ref bool startSetValue)
        {
            // Items are copied out before Clear so the same SettingOption objects can be re-added
            // with translated text; other item types are dropped.
            object[] items = new object[com.Items.Count];
            com.Items.CopyTo(items, 0);
            // Clearing the list loses the selection, so the selected key is kept and reselected
            // after the items are re-added.
            string currentKey = "";
            if (com.SelectedItem != null)
            {
                currentKey = (com.SelectedItem as SettingOption).RealValue;
            }
            com.Items.Clear();
            foreach (var obj in items)
            {
                var opt = obj as SettingOption;
                if (opt != null)
                {
                    opt.ShowText = translate(opt.SourceText);
                    com.Items.Add(opt);
                }
            }

            if (!string.IsNullOrEmpty(currentKey))
            {
                com.SetSelectedItem(currentKey, ref startSetValue);
            }
        }

        /// <summary>
        /// Sets the control with the caller's flag raised, as SetText below does.
        /// </summary>
        public static void SetChecked(this CheckBox box, bool value, ref bool startSetValue)
        {
            startSetValue = true;
            box.Checked = value;
            startSetValue = false;
        }

        public static void SetText(this TextBox box, string value, ref bool startSetValue)
        {
            startSetValue = true;
            box.Text = value;
            startSetValue = false;
        }

    }
}
