/*
 * Maps a button's state to one of four texts set on the converter; one-way only, as ConvertBack
 * always throws.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Converter
{
    /// <summary>A button's state to its text.</summary>
    public class EstadosDoBotaoToStringConverter : IValueConverter
    {
        /// <summary>
        /// Unset texts stay null, so a state whose text was never given shows no text.
        /// </summary>
        public string TextoEstadoNormal { get; set; }
        public string TextoEstadoPressionado { get; set; }
        public string TextoEstadoDesabilitado { get; set; }
        public string TextoEstadoErro { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, Normal, values of other types and undefined numbers all fall to the normal
            // text.
            switch (value)
            {
                case EstadosDoBotao.Pressionado: return TextoEstadoPressionado;
                case EstadosDoBotao.Desabilitado: return TextoEstadoDesabilitado;
                case EstadosDoBotao.Erro: return TextoEstadoErro;
                default: return TextoEstadoNormal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
