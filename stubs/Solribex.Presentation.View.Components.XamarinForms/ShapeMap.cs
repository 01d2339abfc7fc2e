// Stand-in for the mathematics library's geo-mapping model: a map read from a shapefile, with its
// features (geometry and attributes) and the envelope that holds them all.
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;

namespace Solribex.Mathematics.Model.GeoMapping
{
    public class ShapeMap
    {
        public ShapeMap(IEnumerable<IFeature> feicoes)
        {
            Feicoes = feicoes.ToList();
            Limites = new Envelope();
            foreach (var feicao in Feicoes)
                Limites.ExpandToInclude(feicao.Geometry.EnvelopeInternal);
        }

        public IReadOnlyList<IFeature> Feicoes { get; }

        /// <summary>The envelope of every geometry; null (IsNull) for a map with none.</summary>
        public Envelope Limites { get; }
    }
}
