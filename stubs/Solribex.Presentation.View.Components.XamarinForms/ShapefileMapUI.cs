// Stand-in for the components library's shapefile map: keeps the loaded map, works out the view
// (the map point at the centre of the control and the scale in screen units per map unit) and draws
// the geometries with Xamarin.Forms shapes at their screen positions.
using System;
using System.Linq;
using NetTopologySuite.Geometries;
using Solribex.Mathematics.Model.GeoMapping;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Geometry = NetTopologySuite.Geometries.Geometry;
using GeometryCollection = NetTopologySuite.Geometries.GeometryCollection;
using Point = Xamarin.Forms.Point;
using Rectangle = Xamarin.Forms.Rectangle;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class ShapefileMapUI : ContentView
    {
        /// <summary>How much one zoom step multiplies (in) or divides (out) the scale.</summary>
        public const double FatorDeZoom = 2;

        /// <summary>The part of the control that the map fills when it is centred.</summary>
        public const double Preenchimento = 0.9;

        private const double DiametroDoPonto = 6;

        private readonly AbsoluteLayout desenho = new AbsoluteLayout();

        public ShapefileMapUI()
        {
            Content = desenho;
            IsClippedToBounds = true;
            SizeChanged += (s, e) => Desenhar();
        }

        public ShapeMap Mapa { get; private set; }

        /// <summary>Screen units per map unit.</summary>
        public double Escala { get; private set; } = 1;

        /// <summary>The map point shown at the centre of the control.</summary>
        public Coordinate Centro { get; private set; } = new Coordinate(0, 0);

        public void Clear()
        {
            Mapa = null;
            Desenhar();
        }

        public void LoadShapefile(ShapeMap mapa)
        {
            Mapa = mapa;
            Desenhar();
        }

        /// <summary>Zooms about the centre of the control, which stays on the same map point.</summary>
        public void ZoomIn()
        {
            Escala *= FatorDeZoom;
            Desenhar();
        }

        public void ZoomOut()
        {
            Escala /= FatorDeZoom;
            Desenhar();
        }

        /// <summary>
        /// Puts the centre of the map's envelope at the centre of the control and scales the envelope to
        /// fill it; a map of a single point keeps the scale.
        /// </summary>
        public void Centralize()
        {
            if (Mapa == null || Mapa.Limites.IsNull)
                return;
            Centro = Mapa.Limites.Centre;
            var escalas = new[] { Width / Mapa.Limites.Width, Height / Mapa.Limites.Height }.Where(e => e > 0 && !double.IsInfinity(e)).ToList();
            if (escalas.Count > 0)
                Escala = Preenchimento * escalas.Min();
            Desenhar();
        }

        /// <summary>Where <paramref name="coordenada"/> falls on the control (screen y grows downwards).</summary>
        public Point NaTela(Coordinate coordenada)
            => new Point(Math.Max(Width, 0) / 2 + (coordenada.X - Centro.X) * Escala, Math.Max(Height, 0) / 2 - (coordenada.Y - Centro.Y) * Escala);

        private void Desenhar()
        {
            desenho.Children.Clear();
            if (Mapa == null)
                return;
            foreach (var feicao in Mapa.Feicoes)
                Desenhar(feicao.Geometry);
        }

        private void Desenhar(Geometry geometria)
        {
            switch (geometria)
            {
                case NetTopologySuite.Geometries.Point ponto:
                    var centro = NaTela(ponto.Coordinate);
                    var marca = new Ellipse { Fill = Brush.DarkGreen };
                    AbsoluteLayout.SetLayoutBounds(marca, new Rectangle(centro.X - DiametroDoPonto / 2, centro.Y - DiametroDoPonto / 2, DiametroDoPonto, DiametroDoPonto));
                    desenho.Children.Add(marca);
                    break;
                case NetTopologySuite.Geometries.Polygon poligono:
                    Adicionar(new Xamarin.Forms.Shapes.Polygon { Points = Pontos(poligono.ExteriorRing), Stroke = Brush.DarkGreen });
                    break;
                case LineString linha:
                    Adicionar(new Polyline { Points = Pontos(linha), Stroke = Brush.DarkGreen });
                    break;
                case GeometryCollection colecao:
                    foreach (var parte in colecao.Geometries)
                        Desenhar(parte);
                    break;
            }
        }

        private void Adicionar(Shape forma)
        {
            AbsoluteLayout.SetLayoutBounds(forma, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(forma, AbsoluteLayoutFlags.All);
            desenho.Children.Add(forma);
        }

        private PointCollection Pontos(LineString linha)
        {
            var pontos = new PointCollection();
            foreach (var coordenada in linha.Coordinates)
                pontos.Add(NaTela(coordenada));
            return pontos;
        }
    }
}
