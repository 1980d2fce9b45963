using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Belraren.Cloud
{
    /// <summary>
    /// Builds the WinForms widgets for one user: a group box holding a name label and a drop-down
    /// list of that user's device serial numbers. The constructor names the controls after the user
    /// and fills the list. LayoutBox must then be called to size, place and attach them to a parent
    /// panel, and positionBox afterwards only moves the box.
    /// </summary>
    public class UserBox
    {
        public GroupBox box;
        public ComboBox combo;
        public Label label; 
        public string name;
        /// <summary>
        /// Refers to the user's own list, so devices added to it later appear only after
        /// addDeviceToCombo runs.
        /// </summary>
        private List<Device> devices ;

        public UserBox(UserBase user)
        {
            name = user.name;
            box = new GroupBox();
            combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            label = new Label();
            box.Name = "b_" + user.name;
            box.Text = "";
            label.Name = "l_" + user.name;
            label.Text = user.name ;
            combo.Name = "c_" + user.name;
            devices = user.devices;
            addDeviceToCombo();
            combo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Items are appended without clearing, so each call adds every serial number again.
        /// </summary>
        public void addDeviceToCombo()
        {
            foreach (Device d in devices)
            {
                this.combo.Items.Add(d.serialNumber);
            }
        }

        public void LayoutBox(Panel parent,Point boxLocation)
        {
            this.label.AutoSize = true;
            // Fixed pixel sizes: the combo starts at x 121 and is 184 wide, so it ends at 305
            // inside the 315-wide box.
            this.combo.Size = new Size(new Point(184, 20));
            this.box.Size = new Size(new Point(315, 60));
            this.box.Location = boxLocation;
            this.label.Location = new Point(16, 20);
            this.combo.Location = new Point(121, 20);
            this.box.Controls.Add(label);
            this.box.Controls.Add(combo);
            parent.Controls.Add(box);
        }

        public void positionBox(Point boxLocation)
        {
            this.box.Location = boxLocation;
        }

    }
}
