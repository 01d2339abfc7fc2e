// Stand-ins for the layout library's numeric entries: an Entry whose typed text and bound Number
// follow each other (the Number binds two-way).
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry
{
    public abstract class EntradaNumerica : Entry
    {
        private bool sincronizando;

        protected EntradaNumerica() => TextChanged += (s, e) => Sincronizar(() => NumeroDigitado(e.NewTextValue));

        /// <summary>The number that <paramref name="texto"/> reads as, with a comma or a point; null when it reads as none.</summary>
        protected static double? Ler(string texto)
            => double.TryParse((texto ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var numero) ? numero : (double?)null;

        protected abstract void NumeroDigitado(string texto);

        protected static void NumeroMudou(BindableObject bindable, object oldValue, object newValue)
        {
            var entrada = (EntradaNumerica)bindable;
            entrada.Sincronizar(() =>
            {
                if (Ler(entrada.Text) != (newValue == null ? (double?)null : Convert.ToDouble(newValue)))
                    entrada.Text = newValue == null ? "" : Convert.ToString(newValue, CultureInfo.CurrentCulture);
            });
        }

        private void Sincronizar(Action acao)
        {
            if (sincronizando)
                return;
            sincronizando = true;
            try { acao(); }
            finally { sincronizando = false; }
        }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Float
{
    public class FloatStructEntry : EntradaNumerica
    {
        public static readonly BindableProperty NumberProperty = BindableProperty.Create(nameof(Number), typeof(float), typeof(FloatStructEntry), 0f, BindingMode.TwoWay, propertyChanged: NumeroMudou);

        public float Number { get => (float)GetValue(NumberProperty); set => SetValue(NumberProperty, value); }

        protected override void NumeroDigitado(string texto) => Number = (float)(Ler(texto) ?? 0);
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Double
{
    public class DoubleStructEntry : EntradaNumerica
    {
        public static readonly BindableProperty NumberProperty = BindableProperty.Create(nameof(Number), typeof(double), typeof(DoubleStructEntry), 0d, BindingMode.TwoWay, propertyChanged: NumeroMudou);

        public double Number { get => (double)GetValue(NumberProperty); set => SetValue(NumberProperty, value); }

        protected override void NumeroDigitado(string texto) => Number = Ler(texto) ?? 0;
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Double
{
    /// <summary>A number that may be left empty.</summary>
    public class ProportionalDoubleEntry : EntradaNumerica
    {
        public static readonly BindableProperty NumberProperty = BindableProperty.Create(nameof(Number), typeof(double?), typeof(ProportionalDoubleEntry), null, BindingMode.TwoWay, propertyChanged: NumeroMudou);

        public double? Number { get => (double?)GetValue(NumberProperty); set => SetValue(NumberProperty, value); }

        protected override void NumeroDigitado(string texto) => Number = Ler(texto);
    }
}
