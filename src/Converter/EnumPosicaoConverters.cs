/*
 * Bindings turn a front-or-back position enum into one of two values set on the converter, a
 * colour or an image path, and turn a signed distance into its magnitude. The generic base finds
 * the enum's Frontal member once, by name, and compares each bound value with it. It then reads
 * the matching value from its subclass. The four empty classes only fix the enum type, so markup
 * can create them.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Converter
{
    /// <summary>A position to one of two values: Frontal to the first, otherwise the second.</summary>
    public abstract class ConversorDePosicao<TPosicao, TValor> : IValueConverter where TPosicao : struct, Enum
    {
        /// <summary>
        /// Looked up by name once per closed generic type; if TPosicao has no member named Frontal,
        /// Enum.Parse throws, and the first use of that type fails with a
        /// TypeInitializationException.
        /// </summary>
        private static readonly TPosicao Frontal = (TPosicao)Enum.Parse(typeof(TPosicao), "Frontal");

        protected abstract TValor ValorFrontal { get; }
        protected abstract TValor ValorTraseiro { get; }

        /// <summary>
        /// Any value that is not a TPosicao, including null or a member of another enum, takes the
        /// rear value, as does every member other than Frontal.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is TPosicao posicao && posicao.Equals(Frontal) ? ValorFrontal : ValorTraseiro;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A position to the colour of its button.</summary>
    public abstract class ConversorDePosicaoParaCor<TPosicao> : ConversorDePosicao<TPosicao, Color> where TPosicao : struct, Enum
    {
        public Color CorFrontal { get; set; } = Color.Default;
        public Color CorTraseira { get; set; } = Color.Default;

        protected override Color ValorFrontal => CorFrontal;
        protected override Color ValorTraseiro => CorTraseira;
    }

    /// <summary>A position to the resource id of its picture.</summary>
    public abstract class ConversorDePosicaoParaImagem<TPosicao> : ConversorDePosicao<TPosicao, string> where TPosicao : struct, Enum
    {
        public string PathImagemFrontal { get; set; }
        public string PathImagemTraseira { get; set; }

        protected override string ValorFrontal => PathImagemFrontal;
        protected override string ValorTraseiro => PathImagemTraseira;
    }

    public class EnumPosicaoDaLinhaCentralToColorConverter : ConversorDePosicaoParaCor<EnumPosicaoDaLinhaCentral>
    {
    }

    public class EnumPosicaoDaBarraDeIrrigacaoToColorConverter : ConversorDePosicaoParaCor<EnumPosicaoDaBarraDeIrrigacao>
    {
    }

    public class EnumPosicaoDaLinhaCentralToImageConverter : ConversorDePosicaoParaImagem<EnumPosicaoDaLinhaCentral>
    {
    }

    public class EnumPosicaoDaBarraDeIrrigacaoToImageConverter : ConversorDePosicaoParaImagem<EnumPosicaoDaBarraDeIrrigacao>
    {
    }

    /// <summary>A signed distance to its magnitude, both ways: the view model gives it the sign.</summary>
    public class NegativoParaPositivo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Math.Abs(System.Convert.ToDouble(value));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Math.Abs(System.Convert.ToDouble(value));
    }
}
