/*
 * Colours a calibration row by its ValorEsperado flag, choosing between two colours set on the
 * converter; one-way only.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Converter
{
    /// <summary>A row of a line's evaluation to its background: the working speed's row stands out.</summary>
    public class ValoresCalibracaoToColorConverter : IValueConverter
    {
        public Color CorDeFundoNormal { get; set; } = Color.Default;
        public Color CorDeFundoValorEsperado { get; set; } = Color.Default;

        /// <summary>
        /// Null, or any object that is not a ValoresCalibracao, gets the normal background, as does
        /// a row whose flag is false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is ValoresCalibracao valores && valores.ValorEsperado ? CorDeFundoValorEsperado : CorDeFundoNormal;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
