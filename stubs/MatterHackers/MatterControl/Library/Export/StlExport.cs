// Stand-in for MatterHackers.MatterControl.Library.Export.StlExport (outside library, not served by
// any registry): the STL export choice. The writing itself is BedConfig.ExportToStl.
namespace MatterHackers.MatterControl.Library.Export
{
    public class StlExport
    {
    }
}
