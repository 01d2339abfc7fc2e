using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Converter
{
    /// <summary>
    /// (tank capacity, litres present, frame height) to the height of the tank's fill: the share of
    /// the frame that the litres present fill, from none to all of it.
    /// </summary>
    public class ConversorMultiploQuantidadeAtualTanque : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 3 || Array.Exists(values, v => v == null || v == BindableProperty.UnsetValue))
                return 0d;
            var capacidade = System.Convert.ToDouble(values[0]);
            var presente = System.Convert.ToDouble(values[1]);
            var altura = Math.Max(System.Convert.ToDouble(values[2]), 0);
            if (capacidade <= 0)
                return 0d;
            return Math.Max(0, Math.Min(1, presente / capacidade)) * altura;
        }

        /// <summary>The inner bindings are two-way and one source, Height, is read-only: nothing goes back.</summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => null;
    }
}
