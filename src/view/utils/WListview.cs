/*
 * Adds a property that scans every item in order and returns the selected indices, ascending, as a
 * new list that later selection changes do not alter.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace Belraren.view.utils
{
    public class WListview: ListView
    {
        public List<int> wSelectedItems
        {
            get
            {
                var s = new List<int>();
                foreach(ListViewItem item in this.Items)
                {
                    if(item.Selected)
                    {
                        s.Add(item.Index);
                    }  
                }
                return s;
            }
        }
    }
}
