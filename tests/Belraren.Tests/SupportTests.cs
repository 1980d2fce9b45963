/*
 * Checks the manual support settings form. Typed text is parsed into form.supportSetting and kept
 * within bounds, with a warning colour on the box when it is not. Once the main window has
 * finished starting, the raw text is written to the manualSupport registry key and read back on
 * the next start.
 */
using System.Drawing;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view;
using Xunit;

namespace Belraren.Tests
{
    public class SupportTests
    {
        /// <summary>
        /// Looks only among the form's direct children for the named box.
        /// </summary>
        static TextBox Box(Form form, string name) => (TextBox)form.Controls[name];


        /// <summary>
        /// The support form is disposed on its own, because closing it only hides it, as the first
        /// test shows.
        /// </summary>
        static void Close(Main main)
        {
            main.manualSupportSettingForm.Dispose();
            main.Dispose();
        }

        [Fact]
        public void ManualSupportValuesAreKeptAcrossRestarts()
        {
            var main = TestSetup.StartMain();
            Assert.True(main.initFinished);
            main.toolManualSupport.PerformClick();
            var form = main.manualSupportSettingForm;
            Assert.True(form.Visible);
            Box(form, "t_traUpW").Text = "3.5";
            Box(form, "t_boxH").Text = "1.25";
            Box(form, "t_supportAngle").Text = "45";
            // Close hides the form but keeps it, so the same instance still holds the values until
            // Close(main).
            form.Close();
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
            Close(main);

            // A new start reads the registry: the texts come back as typed and the parsed values
            // with them, the 45 being held as 135 in supportSetting.
            main = TestSetup.StartMain();
            form = main.manualSupportSettingForm;
            Assert.Equal("3.5", Box(form, "t_traUpW").Text);
            Assert.Equal("1.25", Box(form, "t_boxH").Text);
            Assert.Equal("45", Box(form, "t_supportAngle").Text);
            Assert.Equal(3.5, form.supportSetting.traUpW);
            Assert.Equal(1.25, form.supportSetting.boxH);
            Assert.Equal(135, form.supportSetting.supportAngle);
            Close(main);
        }

        [Fact]
        public void SupportValuesWrapTheAngleKeepToTheirBoundsAndWaitForTheStart()
        {
            var main = TestSetup.StartMain();
            var form = main.manualSupportSettingForm;
            var angle = Box(form, "t_supportAngle");
            // The typed angle and the held one differ: 0 gives 90, 90 gives 0, and 200 gives 90.
            angle.Text = "0";
            Assert.Equal(90, form.supportSetting.supportAngle);
            angle.Text = "90";
            Assert.Equal(0, form.supportSetting.supportAngle);
            angle.Text = "200";
            Assert.Equal(90, form.supportSetting.supportAngle);

            var boxD = Box(form, "t_boxD");
            // An out-of-range 700 stays in the box, is held as 500 and colours the box. 1.234 is
            // rounded to 1.23 and clears the colour.
            boxD.Text = "700";
            Assert.Equal("700", boxD.Text);
            Assert.Equal(500, form.supportSetting.boxD);
            Assert.NotEqual(SystemColors.Window, boxD.BackColor);
            boxD.Text = "1.234";
            Assert.Equal(1.23, form.supportSetting.boxD);
            Assert.Equal(SystemColors.Window, boxD.BackColor);
            var upDepth = Box(form, "t_traUpD");
            // 0.1 is raised to 0.4 in the held value.
            upDepth.Text = "0.1";
            Assert.Equal(0.4, form.supportSetting.traUpD);
            // Partial input such as 0 and 0. is not rewritten in the box, so typing can go on and
            // 0.5 arrives whole.
            foreach (var typed in new[] { "0", "0.", "0.5" }) // typed digit by digit
            {
                upDepth.Text = typed;
            }
            Assert.Equal("0.5", upDepth.Text);
            Assert.Equal(0.5, form.supportSetting.traUpD);
            // Text that is not a number stays in the box and goes to the registry as typed, while
            // the held value becomes 0.5.
            boxD.Text = "abc";
            Assert.Equal("abc", boxD.Text);
            Assert.Equal(0.5, form.supportSetting.boxD);
            Assert.NotEqual(SystemColors.Window, boxD.BackColor);
            var key = Custom.BaseKey.OpenSubKey("manualSupport");
            Assert.Equal("abc", key.GetValue("boxD"));

            // Before the main window is up, loading and edits leave the registry alone.
            main.initFinished = false;
            boxD.Text = "3";
            Assert.Equal(3, form.supportSetting.boxD);
            Assert.Equal("abc", key.GetValue("boxD"));
            Close(main);
        }
    }
}
