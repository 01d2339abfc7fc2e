/*
 * A Xamarin.Forms view that exposes a NodoIrrigacaoViewModel and four string values (theoretical
 * and real radius, theoretical and real plant volume) as bindable properties, so a parent page can
 * bind them. Each property is registered with a static change callback, and every callback raises
 * OnPropertyChanged on the owning instance using the matching CLR property name.
 */
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.ComponenteIrrigacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NodoIrrigacao : ContentView
    {
        /// <summary>
        /// Loads the compiled XAML; the bindable properties below are static, so they are
        /// registered before any instance exists.
        /// </summary>
        public NodoIrrigacao() => InitializeComponent();

        /// <summary>
        /// Registered with an explicit null default, so ModeloApresentacao stays null until a value
        /// is bound or set.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(nameof(ModeloApresentacao), typeof(NodoIrrigacaoViewModel), typeof(NodoIrrigacao), null, propertyChanged: OnModeloApresentacaoChanged);
        public NodoIrrigacaoViewModel ModeloApresentacao
        {
            get => (NodoIrrigacaoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// The string properties pass no default value, so each starts as null; the callback fires
        /// only when a set changes the stored value.
        /// </summary>
        public static readonly BindableProperty RaioIrrigacaoTeoricoProperty =
            BindableProperty.Create(nameof(RaioIrrigacaoTeorico), typeof(string), typeof(NodoIrrigacao), propertyChanged: OnRaioIrrigacaoTeoricoChanged);
        public string RaioIrrigacaoTeorico
        {
            get => (string)GetValue(RaioIrrigacaoTeoricoProperty);
            set => SetValue(RaioIrrigacaoTeoricoProperty, value);
        }

        public static readonly BindableProperty RaioIrrigacaoRealProperty =
            BindableProperty.Create(nameof(RaioIrrigacaoReal), typeof(string), typeof(NodoIrrigacao), propertyChanged: OnRaioIrrigacaoRealChanged);
        public string RaioIrrigacaoReal
        {
            get => (string)GetValue(RaioIrrigacaoRealProperty);
            set => SetValue(RaioIrrigacaoRealProperty, value);
        }

        public static readonly BindableProperty VolumePlantaTeoricoProperty =
            BindableProperty.Create(nameof(VolumePlantaTeorico), typeof(string), typeof(NodoIrrigacao), propertyChanged: OnVolumePlantaTeoricoChanged);
        public string VolumePlantaTeorico
        {
            get => (string)GetValue(VolumePlantaTeoricoProperty);
            set => SetValue(VolumePlantaTeoricoProperty, value);
        }

        public static readonly BindableProperty VolumePlantaRealProperty =
            BindableProperty.Create(nameof(VolumePlantaReal), typeof(string), typeof(NodoIrrigacao), propertyChanged: OnVolumePlantaRealChanged);
        public string VolumePlantaReal
        {
            get => (string)GetValue(VolumePlantaRealProperty);
            set => SetValue(VolumePlantaRealProperty, value);
        }

        /// <summary>
        /// Called with the instance whose value changed plus the old and new values, which are
        /// ignored here.
        /// </summary>
        static void OnVolumePlantaRealChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The type check skips any bindable that is not a NodoIrrigacao; otherwise the
            // notification uses nameof so it matches the CLR property name.
            if (bindable is NodoIrrigacao page)
                page.OnPropertyChanged(nameof(VolumePlantaReal));
        }
        /// <summary>
        /// Raises a notification under the ModeloApresentacao name after the view-model reference
        /// is replaced.
        /// </summary>
        static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is NodoIrrigacao page)
                page.OnPropertyChanged(nameof(ModeloApresentacao));
        }
        static void OnRaioIrrigacaoRealChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is NodoIrrigacao page)
                page.OnPropertyChanged(nameof(RaioIrrigacaoReal));
        }
        /// <summary>
        /// Follows the same pattern as the other callbacks, with only the property name changed.
        /// </summary>
        static void OnRaioIrrigacaoTeoricoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is NodoIrrigacao page)
                page.OnPropertyChanged(nameof(RaioIrrigacaoTeorico));
        }
        static void OnVolumePlantaTeoricoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is NodoIrrigacao page)
                page.OnPropertyChanged(nameof(VolumePlantaTeorico));
        }
    }
}
