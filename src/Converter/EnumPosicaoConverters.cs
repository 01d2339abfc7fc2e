using System;
using System.Globalization;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Converter
{
    /// <summary>A position to the colour of its button: Frontal to CorFrontal, otherwise CorTraseira.</summary>
    public class EnumPosicaoDaLinhaCentralToColorConverter : IValueConverter
    {
        public Color CorFrontal { get; set; } = Color.Default;
        public Color CorTraseira { get; set; } = Color.Default;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is EnumPosicaoDaLinhaCentral.Frontal ? CorFrontal : CorTraseira;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A position to the colour of its button: Frontal to CorFrontal, otherwise CorTraseira.</summary>
    public class EnumPosicaoDaBarraDeIrrigacaoToColorConverter : IValueConverter
    {
        public Color CorFrontal { get; set; } = Color.Default;
        public Color CorTraseira { get; set; } = Color.Default;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is EnumPosicaoDaBarraDeIrrigacao.Frontal ? CorFrontal : CorTraseira;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A position to the resource id of its picture: Frontal to PathImagemFrontal, otherwise PathImagemTraseira.</summary>
    public class EnumPosicaoDaLinhaCentralToImageConverter : IValueConverter
    {
        public string PathImagemFrontal { get; set; }
        public string PathImagemTraseira { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is EnumPosicaoDaLinhaCentral.Frontal ? PathImagemFrontal : PathImagemTraseira;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A position to the resource id of its picture: Frontal to PathImagemFrontal, otherwise PathImagemTraseira.</summary>
    public class EnumPosicaoDaBarraDeIrrigacaoToImageConverter : IValueConverter
    {
        public string PathImagemFrontal { get; set; }
        public string PathImagemTraseira { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is EnumPosicaoDaBarraDeIrrigacao.Frontal ? PathImagemFrontal : PathImagemTraseira;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A signed distance to its magnitude, both ways: the view model gives it the sign.</summary>
    public class NegativoParaPositivo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Math.Abs(System.Convert.ToDouble(value));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Math.Abs(System.Convert.ToDouble(value));
    }
}
