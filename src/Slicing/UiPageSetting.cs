using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Belraren.Slicing
{
    /// <summary>
    /// One page of a settings layout (data/prusa/layout.json): a tab of groups.
    /// </summary>
    public class UiPageSetting
    {
        public string Label { get; set; }
        public List<UiGroupSetting> GroupSettings { get; set; } = new List<UiGroupSetting>();
    }

    /// <summary>
    /// A titled group of setting rows on a page.
    /// </summary>
    public class UiGroupSetting
    {
        public string Label { get; set; }
        public List<UiRowSetting> RowSettings { get; set; } = new List<UiRowSetting>();
    }

    /// <summary>
    /// One setting: its config key (Name), label, type ("enum", "bool", "float", "int", "%" or
    /// text), unit, the options of an enum (key → shown text) and its default value.
    /// </summary>
    public class UiRowSetting
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Type { get; set; }
        public string Unit { get; set; }
        public JObject Options { get; set; }
        public JToken Default { get; set; }

        public string GetStrDefaultValue()
        {
            return (string)Default;
        }

        /// <summary>
        /// A default of true or 1 (as a prusa config writes it) is true.
        /// </summary>
        public bool GetBoolDefaultValue()
        {
            return PrusaSlicingSettings.IsTrue(GetStrDefaultValue());
        }
    }

    /// <summary>
    /// An entry of an enum row: the value stored in the config and the text shown for it
    /// (SourceText untranslated, ShowText as shown).
    /// </summary>
    public class SettingOption
    {
        public string RealValue { get; set; }
        public string ShowText { get; set; }
        public string SourceText { get; set; }

        public override string ToString()
        {
            return ShowText;
        }
    }
}
