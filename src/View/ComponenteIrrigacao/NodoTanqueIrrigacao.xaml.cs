/*
 * Xamarin.Forms view for an irrigation tank node that exposes its view model through a two-way
 * bindable property and raises a change notification whenever that property gets a new value.
 */
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.ComponenteIrrigacao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NodoTanqueIrrigacao : ContentView
	{
		/// <summary>
		/// Binds two-way by default, so a value set inside the view flows back to the bound source.
		/// </summary>
		public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(propertyName: "ModeloApresentacao", returnType: typeof(NodoTanqueIrrigacaoViewModel), declaringType: typeof(NodoTanqueIrrigacao), defaultValue: default(NodoTanqueIrrigacaoViewModel), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnModeloApresentacaoChanged);

		public NodoTanqueIrrigacaoViewModel ModeloApresentacao { get => (NodoTanqueIrrigacaoViewModel)GetValue(ModeloApresentacaoProperty); set => SetValue(ModeloApresentacaoProperty, value); }

		public NodoTanqueIrrigacao()
		{
			// The property still holds its null default here, so BindingContext starts as null,
			// and the change callback never reassigns it.
			BindingContext = ModeloApresentacao;
			InitializeComponent();
		}

		static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is NodoTanqueIrrigacao _this)
			{
				// Raises PropertyChanged under the property's name, so anything listening for
				// ModeloApresentacao by name refreshes.
				_this.OnPropertyChanged(nameof(ModeloApresentacao));
				return;
			}
		}

	}
}
