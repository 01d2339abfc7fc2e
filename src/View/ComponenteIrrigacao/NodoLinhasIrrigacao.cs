/*
 * Xamarin.Forms view with two bindable properties, a view model and a line-number string, which a
 * parent page can bind. When either value changes, its callback raises PropertyChanged again under
 * the property's name, so anything observing this control by that name is notified.
 */
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.ComponenteIrrigacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NodoLinhasIrrigacao : ContentView
    {
        /// <summary>
        /// Defaults to null and binds two-way, so a binding's source also receives values set on
        /// the control.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create("ModeloApresentacao", typeof(NodoLinhasIrrigacaoViewModel),
                typeof(NodoLinhasIrrigacao), null, BindingMode.TwoWay, null, OnModeloApresentacaoChanged);

        /// <summary>
        /// Line number kept as text rather than a number; null by default and also two-way.
        /// </summary>
        public static readonly BindableProperty NumeroDaLinhaProperty =
            BindableProperty.Create("NumeroDaLinha", typeof(string),
                typeof(NodoLinhasIrrigacao), null, BindingMode.TwoWay, null, OnNumeroDaLinhaChanged);

        public NodoLinhasIrrigacao()
        {
            InitializeComponent();
        }

        public NodoLinhasIrrigacaoViewModel ModeloApresentacao
        {
            get => (NodoLinhasIrrigacaoViewModel) GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        public string NumeroDaLinha
        {
            get => (string) GetValue(NumeroDaLinhaProperty);
            set => SetValue(NumeroDaLinhaProperty, value);
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The pattern check skips any other bindable type, so the callback cannot fail on a
            // cast.
            if (bindable is NodoLinhasIrrigacao ctrl) ctrl.OnPropertyChanged(nameof(ModeloApresentacao));
        }

        private static void OnNumeroDaLinhaChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is NodoLinhasIrrigacao ctrl) ctrl.OnPropertyChanged(nameof(NumeroDaLinha));
        }
    }
}
