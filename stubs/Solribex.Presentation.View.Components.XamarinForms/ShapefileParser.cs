// Stand-in for the mathematics library's shapefile reader: hands the .shp and .dbf streams on to
// NetTopologySuite.IO.Esri.Shapefile and keeps what it reads as a ShapeMap.
using System.IO;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Mathematics.Infrastructure.Shapefile
{
    public static class ShapefileParser
    {
        public static ShapeMap ReadShapeFile(Stream shp, Stream dbf)
            => new ShapeMap(global::NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shp, dbf));
    }
}
