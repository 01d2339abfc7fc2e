using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Converter
{
    /// <summary>A text followed by the bound value, such as a title and a line's number.</summary>
    public class CombineListaTextoWithBindingContent : IValueConverter
    {
        public string ListaTextoToBeCombined { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => $"{ListaTextoToBeCombined} {value}";

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
