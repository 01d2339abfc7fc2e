/*
 * Maps a button's state to one of four colours set on the converter, so a view can paint a button
 * from its state property alone; the mapping is one-way, and ConvertBack always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Converter
{
    /// <summary>A button's state to its background colour.</summary>
    public class EstadosDoBotaoToBgColorConverter : IValueConverter
    {
        public Color CorEstadoNormal { get; set; } = Color.Default;
        public Color CorEstadoPressionado { get; set; } = Color.Default;
        public Color CorEstadoDesabilitado { get; set; } = Color.Default;
        public Color CorEstadoErro { get; set; } = Color.Default;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each case is a constant pattern, so only a boxed EstadosDoBotao with that value
            // matches; null, Normal, other types and undefined numbers all get the normal colour.
            switch (value)
            {
                case EstadosDoBotao.Pressionado: return CorEstadoPressionado;
                case EstadosDoBotao.Desabilitado: return CorEstadoDesabilitado;
                case EstadosDoBotao.Erro: return CorEstadoErro;
                default: return CorEstadoNormal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
