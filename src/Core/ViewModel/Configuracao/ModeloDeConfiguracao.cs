using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A settings screen: it edits the clones of IrrigationViewModel, starting from the device's values.
    /// Confirm copies the clones back and sends the parameters to the controller while ExibirCarregamento
    /// shows; back drops the edits.
    /// </summary>
    public abstract class ModeloDeConfiguracao<TEntrada> : ModeloApresentacao<TEntrada, Void>
    {
        protected ModeloDeConfiguracao(IrrigationViewModel irrigationViewModel)
        {
            IrrigationViewModel = irrigationViewModel;
            BtnConfirmar = new Command(async () => await ConfirmarAsync());
        }

        public IrrigationViewModel IrrigationViewModel { get; }

        public ICommand BtnConfirmar { get; }

        protected override void OnStart() => IrrigationViewModel.DescartarEdicao();

        public override Task VoltarComBackButtonPressAsync(Void resultado)
        {
            IrrigationViewModel.DescartarEdicao();
            return Finish(resultado);
        }

        /// <summary>Keeps the edits: by default every edit of the clones goes to the device and the controller.</summary>
        protected virtual Task ConfirmarEdicaoAsync() => IrrigationViewModel.ConfirmarEdicaoAsync();

        private async Task ConfirmarAsync()
        {
            ExibirCarregamento = true;
            try
            {
                await ConfirmarEdicaoAsync();
            }
            finally
            {
                ExibirCarregamento = false;
            }
            await Finish(Void.Value);
        }
    }

    /// <summary>A settings screen that takes no input.</summary>
    public abstract class ModeloDeConfiguracao : ModeloDeConfiguracao<Void>
    {
        protected ModeloDeConfiguracao(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }
}
