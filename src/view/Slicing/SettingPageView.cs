/*
 * A scrolling user control that builds one group view for each group in a page setting and stacks
 * them vertically. AddGroups keeps a running vertical offset in a field, so a later call adds its
 * groups below the earlier ones. OnLanguageChanged passes the language change on to those group
 * views.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Belraren.Slicing;

namespace Belraren.view.Slicing
{
	public class SettingPageView : UserControl
	{
	    /// <summary>
	    /// Top position for the next group view. It starts at 0 and grows by each group's height
	    /// plus a 10-pixel gap, so groups 100 and 60 pixels tall put a third group at 180.
	    /// </summary>
	    private int y;
        public string Title { get; set; }
        public string Key { get; set; }
        public string TabParent { get; set; }

        private System.ComponentModel.IContainer components;

		public SettingPageView()
		{
			InitializeComponent();
			this.y = 0;
		}

		public void AddGroups(UiPageSetting pageSetting, Control parent, Dictionary<string, SettingRowView> allSettingRows)
		{
			for (int i = 0; i < pageSetting.GroupSettings.Count; i++)
			{
				// TabParent is copied from this page when each group is created, so it should be
				// set before AddGroups is called.
				var groupView = new SettingGroupView
				{
					Location = new Point(0, this.y),
					Width = 480,
					Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right),
					TabParent = this.TabParent
				};

				// The same allSettingRows dictionary is passed to every group's AddRows.
				groupView.AddRows(pageSetting.GroupSettings[i], allSettingRows);

				Controls.Add(groupView);

				this.y += groupView.Height + 10;
			}
		}

		public void OnLanguageChanged()
		{
			foreach (var o in Controls)
			{
				// Only SettingGroupView children are notified; any other child controls are
				// skipped.
				var groupView = o as SettingGroupView;
				if (groupView != null)
				{
					groupView.OnLanguageChange();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SettingPageView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Name = "SettingPageView";
			this.Size = new System.Drawing.Size(500, 340);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
