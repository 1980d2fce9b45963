/*
 * Converts between the positions in the settings combo boxes and the slicer's setting strings, and
 * computes line distances and layer counts from text-box values. Each select method turns an index
 * into the string that WriteAdvanceUIToJson stores, and the matching parse method turns a stored
 * string back into that index. Each pair must therefore list the same values in the same order.
 * Unknown input in either direction falls back to the first entry. Dispose releases the designer's
 * component container before the base form.
 */
namespace Belraren.view{
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Belraren.view.utils;



    public partial class CuraEngine2
    {
        public void UpdateJsonNameFromRegistryKey()
        {

          
            RegistryKey rk = Main.printerSettings?.currentPrinterKey;
            if (rk == null) return;
            string material = (string)rk.GetValue("material", "m_pla"); //material
            string profile = (string)rk.GetValue("profile", "s_normal");//speed
        }




        public void setSpeedJson(int indexOfSpeed)
        {
            RegistryKey rk = Main.printerSettings?.currentPrinterKey;
        }

        public void setMaterialJson(int indexOfMaterial)
        {
            RegistryKey rk = Main.printerSettings?.currentPrinterKey;
        }

        public void setNozzleJson(int indexOfNozzleProfile)
        {
        }



        private int selectComboAdhesion(string select){
            // An unknown adhesion string gives 0, the same index as "none".
            switch (select){
                case "none":
                    return 0;
                case "raft":
                    return 1;
                case "brim":
                    return 2;
                case "skirt":
                    return 3;
                default:
                    return 0;
            }


        }



        /// <summary>
        /// Takes the combination of whether support is enabled and the current type of suppoort returns an indexer of 0 of the types false, Everywhere, Touching Buildplate
        /// </summary>
        /// <param name="enabled">whether support is enabled</param>
        /// <param name="type">the current support type "buildplate" or any other value for everywhere</param>
        private int SelectComboSupportType(bool enabled, string type)
        {
            // When support is disabled the result is 0 whatever the type is.
            if (enabled == false)
            {
                return 0;
            }
            else if (type == "buildplate")
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }


        private string selectExtruder(int selectedIndex){
            return "-1";
        }

        private int parseStoreExtruder(string index){
            return 0;
        }

        private string selectInfillPattern(int selectedIndex)
        {
            // The order must match both the combo lists and parseStoreInfillPattern.
            // combo_support_pattern_SelectedIndexChanged depends on "zigzag" being index 3.
            switch (selectedIndex)
            {
                case 0:
                    return "lines";
                case 1:
                    return "grid";
                case 2:
                    return "triangles";
                case 3:
                    return "zigzag";
                case 4:
                    return "concentric";
                case 5:
                    return "cross";
                case 6:
                    return "tetrahedral";
            }
            // Any index outside 0 to 6, including -1 for no selection, gives "lines".
            return "lines";
        }

        private int parseStoreInfillPattern(string pattern){
            // This reverses selectInfillPattern. An unknown pattern gives 0, which is "lines".
            switch (pattern)
            {
                case "lines":
                    return 0;
                case "grid":
                    return 1;
                case "triangles":
                    return 2;
                case "zigzag":
                    return 3;
                case "concentric":
                    return 4;
                case "cross":
                    return 5;
                case "tetrahedral":
                    return 6;
                default:
                    break;
            }

            return 0;
        }




        private string selectCombingMode(int selectedIndex)
        {
            // Index 0 and every unknown index give "off", and parseCombingMode maps them back to
            // 0.
            switch (selectedIndex)
            {
                case 1:
                    return "all";
                case 2:
                    return "noskin";
                default:
                    return "off";
            }
        }


 


        private int parseCombingMode(string mode){
            // This reverses selectCombingMode, so an unknown mode reads back as index 0, "off".
            switch (mode)
            {
                case "all":
                    return 1;
                case "noskin":
                    return 2;
                default:
                    return 0;
            }
        }




        private string selectSeamType(int index)
        {
            // Index 1, "back", is the only seam type for which the advanced tab enables the seam X
            // and Y fields.
            switch (index)
            {
                case 1:
                    return "back";
                case 2:
                    return "random";
                case 3:
                    return "sharpest_corner";
                default:
                    return "shortest";
            }
        }


        private int parseSeamType(string type)
        {
            // This reverses selectSeamType. Unknown strings read back as 0, "shortest".
            switch (type)
            {
                case "back":
                    return 1;
                case "random":
                    return 2;
                case "sharpest_corner":
                    return 3;
                default:
                    return 0;
            }
        }


        private string selectSeamCorner(int index)
        {
            // Index 0 and every unknown index give "z_seam_corner_none".
            switch (index)
            {
                case 1:
                    return "z_seam_corner_inner";
                case 2:
                    return "z_seam_corner_outer";
                case 3:
                    return "z_seam_corner_any";
                default:
                    return "z_seam_corner_none";
            }
        }

        private int parseSeamCorner(string corner)
        {
            // This reverses selectSeamCorner, and an unknown corner reads back as 0.
            switch (corner)
            {
                case "z_seam_corner_inner":
                    return 1;
                case "z_seam_corner_outer":
                    return 2;
                case "z_seam_corner_any":
                    return 3;
                default:
                    return 0;
            }
        }


        private double  calculate_infill_line_distance( string infillDensityS)
        {
            double infillLD = 0;

            double infillDensity = ParseWii.stringToDouble(infillDensityS);

            return infillLD;
        }


        private double calculate_support_line_distance( System.Windows.Forms.TextBox textboxDensity, int index)
        {
            double supportLD = 0;

            double supportDensity = ParseWii.textboxParseAndWarning(textboxDensity, 0, 100, 15);
            // A density of 0 returns 0 before any of the divisions below run.
            if (supportDensity == 0)
            {
                return 0;
            }

            // The index picks the numerator: 40, 80 or 120, with 40 for any other index. Example:
            // index 1 at density 20 gives 80 / 20 = 4.
            switch (index)
            {
                case 0:
                    supportLD = 40 / supportDensity;
                    break;
                case 1:
                    supportLD = 80 / supportDensity;
                    break;
                case 2:
                    supportLD = 120 / supportDensity;
                    break;
                default:
                    supportLD = 40 / supportDensity;
                    break;
            }

            // Full density always uses 40, giving 0.4 whatever the index is.
            if (supportDensity == 100)
            {
                supportLD = 40 / supportDensity;
            }


            return supportLD;
        }


        // return {topSolid, topLayers}
        private int[] calculate_top_layers_count(System.Windows.Forms.TextBox textboxThickness, double layerHeight)
        {
            double topThickness = ParseWii.stringToDouble(textboxThickness.Text);
            // A layer height of 0 returns one layer for both values instead of dividing by zero.
            if (layerHeight == 0)
            {
                return new int[] { 1, 1 };
            }
            // The 0.001 keeps floating-point error from losing a layer. For example, 0.6 / 0.2
            // evaluates to 2.9999999999999996, which truncates to 2, while 0.601 / 0.2 gives 3.
            int topLayersSolid = (int)((topThickness + 0.001) / layerHeight);//from topsolid_layers
            // One layer fewer than the solid count, except when that count is 0 or 1. Example: 0.8
            // mm at 0.2 mm gives {4, 3}.
            int topLayers = topLayersSolid > 1 ? topLayersSolid - 1 : topLayersSolid;
            return new int[] { topLayersSolid, topLayers };
        }



        protected override void Dispose(bool disposing)
        {
            // The container exists only when the designer added components, hence the null check.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
